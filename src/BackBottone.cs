/*
 * Button that leaves the end-of-game menu: a tap clears GameController.pausa, plays its sound and
 * runs the menu-exit and reversed end-game animations. Once the game ends, the button hides
 * itself.
 */
using UnityEngine;
using TouchScript.Gestures;

public class BackBottone : MonoBehaviour {

	public Animator animatorMenu;
	public Animator animatorGioco;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(GameController.fineGioco){
			gameObject.SetActive(false);
		}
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
		GameController.pausa = false;
		audio.Play ();
		animatorMenu.Play ("UscitaMenuFineGioco");
		animatorGioco.Play ("FinePartitaInverso");
	}
}
