using UnityEngine;
using System;
using TouchScript.Gestures;
using GooglePlayGames;

public class Play_Achievements : MonoBehaviour {
	Animator questoAnimator;
	
	void Awake() {
		questoAnimator = GetComponent<Animator>();
	}
	
	void Update () {
		
	}
	
	/// <summary>
	/// Subscribing in OnEnable and unsubscribing in OnDisable keeps a hidden button silent and
	/// stops the handler being added twice after a re-enable.
	/// </summary>
	void OnEnable() {
		GetComponent<TapGesture>().Tapped += tappedHandler;
	}
	
	void OnDisable() {
		GetComponent<TapGesture>().Tapped -= tappedHandler;
	}
	
	private void tappedHandler(object sender, EventArgs e) {
		audio.Play();
		
		questoAnimator.Play("TapBottone");
		
		// Da qui in poi parte la funzione specifica del bottone "Achievements" su Google Play:
		
		if (GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated()) // already signed in, just show UI
        {
            Social.ShowAchievementsUI();
        }
        else
        {
           // When not signed in, sign-in is attempted first. The UI opens only on success, and
           // failure does nothing.
           Social.localUser.Authenticate((bool success) =>
           {
               if(success)
                  Social.ShowAchievementsUI();
           });
        }
	}
}
