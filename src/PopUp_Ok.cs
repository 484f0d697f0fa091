/*
 * Handles the rating popup's confirm tap: it records and saves that the player voted, so game over
 * stops offering the prompt, then opens the store listing and hides the popup after 0.3 s.
 */
using UnityEngine;
using TouchScript.Gestures;

public class PopUp_Ok : MonoBehaviour {
	public Animator animatorPopUp;
	public GameObject PopUp; // Il prefab.
	
	void Awake () {
		
	}
	
	void Update () {
		
	}
	
	void OnEnable() {
		GetComponent<TapGesture>().Tapped += tappedHandler;
	}
	
	void OnDisable() {
		GetComponent<TapGesture>().Tapped -= tappedHandler;
	}
	
	private void tappedHandler(object sender, System.EventArgs e) {
		audio.Play();
		
		animatorPopUp.Play("RateUsInverso");
		
		// Ho votato:
		GameController.votato = true;
		
		Invoke("Disattiva", 0.3f);
		
		SaveLoad.Salva();
		
		Application.OpenURL("market://details?id=com.CytaLia.Sequences");
	}
	
	private void Disattiva() {
		PopUp.SetActive(false);
	}
}
