/*
 * A tap plays a sound and the button's press animation, then 0.4 seconds later resets the shared
 * state for rush mode and loads the Rush scene.
 */
using UnityEngine;
using TouchScript.Gestures;

public class BottoneRush : MonoBehaviour {


	private Animator questoAnimator;

	void Awake(){

		questoAnimator = GetComponent<Animator>();
		
	}

	// Update is called once per frame
	void Update () {
	
	}


	private void OnEnable(){
		GetComponent<TapGesture> ().Tapped += tappedHandler;
	}
	
	
	private  void  OnDisable() {
		GetComponent<TapGesture>().Tapped -= tappedHandler;
	}


	private void tappedHandler(object sender, System.EventArgs e){
		audio.Play ();
		questoAnimator.Play("TapBottone");
		// Without the delay the scene would be replaced before the press animation shows.
		Invoke ("CaricaLivello", 0.4f);
	}

	private void CaricaLivello(){
		// Runs before the load, so the Rush scene starts with a 90-second timer and zero score.
		GameController.InizializzaRush ();
		Application.LoadLevel ("Rush");
	}


}
