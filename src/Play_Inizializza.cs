/*
 * Activates Google Play Games and starts one sign-in attempt per run, guarded by a shared flag so
 * later scene loads skip it.
 */
using UnityEngine;
using GooglePlayGames;

public class Play_Inizializza : MonoBehaviour {
	
	void Awake() {
		if(!GameController.playInizializzazioneEffettuata) {
			PlayGamesPlatform.Activate();

			Social.localUser.Authenticate((bool success) =>
			{
			});

			GameController.playInizializzazioneEffettuata = true;
		}
	}
	
	void Update () {
		
	}
}
