/*
 * Greets the player by display name once they are signed in to Google Play Games, checking every
 * frame until then and playing the greeting animation only once.
 */
using UnityEngine;
using GooglePlayGames;

public class HelloName : MonoBehaviour {
	
	private string nome;
	
	public TextMesh testoSaluto;
	
	Animator questoAnimator;
	
	private bool onlyOnceHelloName = true;
	
	void Awake() {
		questoAnimator = GetComponent<Animator>();
	}
	
	void Update() {
		if(onlyOnceHelloName && GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated()) {
			nome = GooglePlayGames.PlayGamesPlatform.Instance.GetUserDisplayName();
		
			testoSaluto.text = "Hi " + nome + "!";
			
			questoAnimator.Play("HelloName");
			
			onlyOnceHelloName = false;
		}
	}
}
