/*
 * When tapped, pauses the game, plays this object's sound and starts the closing animations of the
 * end-of-game menu and of the game panel.
 */
using UnityEngine;
using TouchScript.Gestures;


#pragma warning disable 168
#pragma warning disable 219
public class BottoneMenu : MonoBehaviour {
	public Animator animatorMenu;
	public Animator animatorGioco;

 


	// Use this for initialization
	void Start () {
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
		// Setting pausa stops the countdown in GenerazioneSequenze.Update; Inizializza and
		// InizializzaRush clear it again.
		GameController.pausa = true;
		audio.Play ();
		animatorMenu.Play("EntrataMenuFineGioco");
		animatorGioco.Play("FinePartita");


	}
}
