/*
 * Menu button: a tap plays its sound and animation, and 0.4 seconds later resets GameController
 * with Inizializza and loads the Menu scene, so the animation plays before the scene changes.
 */
using UnityEngine;
using TouchScript.Gestures;

public class BottoneMainMenu : MonoBehaviour {

	private Animator questoAnimator;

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
		GameController.Inizializza();
		Application.LoadLevel ("Menu");
	}
}
