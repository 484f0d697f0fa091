using UnityEngine;
using System;
using TouchScript.Gestures;
using GooglePlayGames;

public class Play_ClassificARush : MonoBehaviour {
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
	/// Opens the same leaderboard ID that the timed mode posts its best score to. The cast needs
	/// the plugin activated.
	/// </summary>
	private void tappedHandler(object sender, EventArgs e) {
		audio.Play();
		
		questoAnimator.Play("TapBottone");
		
		// Da qui in poi parte la funzione specifica del bottone "Classifica Rush" su Google Play:
		
		if (GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated()) // already signed in, just show UI
        {
			((PlayGamesPlatform) Social.Active).ShowLeaderboardUI("YOUR_RUSH_LEADERBOARD_ID");
        }
        else
        {
			// When not signed in, sign-in is attempted first. The leaderboard opens only on
			// success.
			Social.localUser.Authenticate((bool success) =>
				{
					if(success)
						((PlayGamesPlatform) Social.Active).ShowLeaderboardUI("YOUR_RUSH_LEADERBOARD_ID");
				});
        }
	}
}
