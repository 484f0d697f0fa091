using UnityEngine;

public class MostraAdRateUs : MonoBehaviour {
	
	public GameObject rateUs;
	public Animator animatorRateUs;
	
	private AdmobVNTIS_Interstitial interstitialScript;
	
	void Awake() {
		// Found by object name. That object must exist in the scene.
		interstitialScript = (AdmobVNTIS_Interstitial)GameObject.Find("AdmobVNTISInterstitialObject").GetComponent("AdmobVNTIS_Interstitial");
	}
	
	// Chiamata nella gestione Game Over del gioco.
	public void MostraAd_Rate() {
		// The rate prompt takes precedence. When both are due, only it shows, and the interstitial
		// counter keeps its value.
		if(GameController.contatoreRateUs >= GameController.frequenzaRateUs && GameController.contatoreInterstitial >= GameController.frequenzaInterstitial && !GameController.votato) { // Entrambi possono apparire:
			MostraRateUs();
		}
		else if(GameController.contatoreRateUs >= GameController.frequenzaRateUs && !GameController.votato) { // Può apparire solo il rate:
			MostraRateUs();
		}
		else if(GameController.contatoreInterstitial >= GameController.frequenzaInterstitial) { // Può apparire solo l'Interstitial:
			MostraInterstitial();
		}
		// Altrimenti non accade nulla.
	}
	
	/// <summary>
	/// Resets its own counter, so callers need not do it.
	/// </summary>
	public void MostraRateUs() {
		rateUs.SetActive(true);
        animatorRateUs.Play("RateUs");
		
		// Resetto il contatore a zero.
		GameController.contatoreRateUs = 0;
	}
	
	public void MostraInterstitial() {
		interstitialScript.showInterstitial();
		GameController.contatoreInterstitial = 0;
	}
}
