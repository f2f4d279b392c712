/*
 * Survives scene loads and requests an interstitial at startup. It shows the ad on the first frame
 * it is loaded, then destroys its own object.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class InterstitialOnStartup : MonoBehaviour {
    private bool interstitialShown;
    private InterstitialAd interstitial;
    
	void Start () {
        DontDestroyOnLoad(gameObject);
        interstitial = MyInterstitial.RequestInterstitial();
    }

	void Update () {
	    if ( ! interstitialShown && interstitial.IsLoaded()) {
            interstitial.Show();

            interstitialShown = true;
	        Destroy(gameObject);
        }
	}
}
