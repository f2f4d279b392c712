/*
 * Splash step: requests an interstitial, then shows it once loaded and moves to scene 1. It moves
 * on anyway after 10 seconds.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class Loading : MonoBehaviour {
    private bool interstitialShown;
    private InterstitialAd interstitial;
	private float startTime;

	void Start () {
	    interstitial = MyInterstitial.RequestInterstitial();
		startTime = Time.time;
	}

	void Update () {
	    if ( ! interstitialShown && interstitial.IsLoaded()) {

            // Set first, so frames before the scene change cannot show the ad again.
            interstitialShown = true;
            interstitial.Show();
            Application.LoadLevel(1);
        }

		//time out in case no interstitial
		if (Time.time - startTime > 10) {
	        Application.LoadLevel(1);
	    }
	}
}
