/*
 * Replay button: a tap plays its sound and animation, then after 0.4 seconds reinitialises
 * GameController and reloads the mode in play.
 */
using UnityEngine;
using TouchScript.Gestures;

public class BottoneGiocaAncora : MonoBehaviour {

	private Animator questoAnimator;

	// Use this for initialization
	void Awake () {
		questoAnimator = GetComponent<Animator> ();
	}

	// Update is called once per frame
	void Update () {
	
	}

	void OnEnable()
	{
		GetComponent<TapGesture>().Tapped += tappedHandler;
	}
	
	void OnDisable()
	{
		GetComponent<TapGesture>().Tapped -= tappedHandler;
		
	}
	
	void tappedHandler (object sender, System.EventArgs e){
		audio.Play();
		questoAnimator.Play ("TapBottone");
		Invoke ("CaricaLivello", 0.4f);


	}

	void CaricaLivello(){

		// Scene index 0 or 1 restarts Main; index 2 restarts Rush; any other index does nothing.
		if (Application.loadedLevel == 0 || Application.loadedLevel == 1) {
			GameController.Inizializza();
			Application.LoadLevel ("Main");
		} else if (Application.loadedLevel == 2) {
			GameController.InizializzaRush();
			Application.LoadLevel ("Rush");
		}
	}
}
