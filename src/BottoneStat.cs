/*
 * A tap plays a sound and the button's press animation, then 0.2 seconds later plays the menu
 * pages animation.
 */
using UnityEngine;
using TouchScript.Gestures;

public class BottoneStat : MonoBehaviour {


	private Animator questoAnimator;
	/// <summary>
	/// Menu pages animator set in the Inspector, separate from the button's own animator.
	/// </summary>
	public Animator animatorPagineMenu;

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
		Invoke ("CambiaPagina", 0.2f);
	}

	private void CambiaPagina(){
		animatorPagineMenu.Play ("PagineMenu");
		// Cancels every pending Invoke on this component, so several taps within the delay end in
		// a single page switch.
		CancelInvoke ();
	}
}
