/*
 * Keeps an interstitial that Game requests near time-up. Show displays it only once loading has
 * finished.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class InterstitialOnTimeup : MonoBehaviour {
    private InterstitialAd interstitial;

    public void PreloadInterstitial() {
        interstitial = MyInterstitial.RequestInterstitial();
    }

    public bool IsLoading() {
        // True once requested, even while still loading.
        return interstitial != null;
    }

    public void Show() {
        if (interstitial.IsLoaded()) {
            interstitial.Show();
        }
    }
}
