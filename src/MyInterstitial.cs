/*
 * Builds an interstitial ad and starts its load request.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class MyInterstitial
{
	public MyInterstitial()
	{
	}

	public static InterstitialAd RequestInterstitial()
	{
		string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
		
		InterstitialAd interstitial = new InterstitialAd(adUnitId);

		AdRequest request = new AdRequest.Builder ().Build ();
		
		// The ad is returned right after this call, before loading finishes.
		interstitial.LoadAd(request);
		
		return interstitial;
	}
}
