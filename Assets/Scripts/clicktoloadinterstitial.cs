/*
 * On every Start, finds AdmobVNTISInterstitialObject and calls showInterstitial on its component.
 */
using UnityEngine;

public class clicktoloadinterstitial : MonoBehaviour {
		
	AdmobVNTIS_Interstitial interstitial;

	// Use this for initialization
	void Start () {

		interstitial = GameObject.Find("AdmobVNTISInterstitialObject").GetComponent<AdmobVNTIS_Interstitial>();
		interstitial.showInterstitial ();
	}
	
}
