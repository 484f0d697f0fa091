/*
 * Closes the rating popup on a No tap: plays a sound and the reverse animation, restarts the
 * rating counter and sets its threshold to 10, then hides the popup 0.3 s later.
 */
using UnityEngine;
using TouchScript.Gestures;

public class PopUp_No : MonoBehaviour {
	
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
		
		GameController.contatoreRateUs = 0;
		GameController.frequenzaRateUs = 10;
		
		Invoke("Disattiva", 0.3f);
	}
	
	private void Disattiva() {
		PopUp.SetActive(false);
	}
}
