using UnityEngine;
using System;
using TouchScript.Gestures;
using GooglePlayGames;

public class Play_Classifiche : MonoBehaviour {
	Animator questoAnimator;
	
	void Awake() {
		questoAnimator = GetComponent<Animator>();
	}
	
	void Update () {
		
	}
	
	void OnEnable() {
		GetComponent<TapGesture>().Tapped += tappedHandler;
	}
	
	void OnDisable() {
		GetComponent<TapGesture>().Tapped -= tappedHandler;
	}
	
	/// <summary>
	/// Opens the list of all leaderboards rather than a single one.
	/// </summary>
	private void tappedHandler(object sender, EventArgs e) {
		audio.Play();
		
		questoAnimator.Play("TapBottone");
		
		// Da qui in poi parte la funzione specifica del bottone "Classifiche" su Google Play:
		
		if (GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated()) // already signed in, just show UI
        {
            Social.ShowLeaderboardUI();
        }
        else
        {
           // When not signed in, sign-in is attempted first. The UI opens only on success.
           Social.localUser.Authenticate((bool success) =>
           {
               if(success)
                  Social.ShowLeaderboardUI();
           });
        }
	}
}
