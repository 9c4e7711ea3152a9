/*
 * Requests an interstitial from AdmobVNTISInterstitialObject on Start, except on the very first
 * Start.
 */
using UnityEngine;

public class clicktoloadinterstitial_craft : MonoBehaviour {
	AdmobVNTIS_Interstitial interstitial;
	
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.HasKey ("Admob_craft"))
		{
			interstitial = GameObject.Find ("AdmobVNTISInterstitialObject").GetComponent<AdmobVNTIS_Interstitial> ();
			interstitial.showInterstitial ();
		}
		// The key is written after the check. On the first run HasKey is false and no ad is shown;
		// from the second run on, the ad is requested.
		PlayerPrefs.SetString ("Admob_craft", "Ad_Cr");
	}
}
