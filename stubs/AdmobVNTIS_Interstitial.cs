// Stand-in for the ad plug-in's interstitial (AdmobVNTIS_Interstitial). It is not an ad service:
// showInterstitial() only prints that an interstitial ad was shown.
using System;
using UnityEngine;

public class AdmobVNTIS_Interstitial : MonoBehaviour {
	public void showInterstitial() {
		Console.WriteLine("Interstitial ad shown");
	}
}
