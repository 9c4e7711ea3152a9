using UnityEngine;

public class clicktoloadinterstitial : MonoBehaviour {
		
	AdmobVNTIS_Interstitial xy;

	// Use this for initialization
	void Start () {

		// Needs an object named AdmobVNTISInterstitialObject in the scene, or this throws.
		xy = GameObject.Find("AdmobVNTISInterstitialObject").GetComponent<AdmobVNTIS_Interstitial>();
		xy.showInterstitial ();
	}
	
}
