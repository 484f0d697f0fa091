using UnityEngine;

/// <summary>
/// Holds no behaviour; Awake and Update are both empty.
/// </summary>
public class AdMobGestioneInterstitial : MonoBehaviour {

	
	void Awake(){

	}

	// Update is called once per frame
	void Update () {
	
	}
}
