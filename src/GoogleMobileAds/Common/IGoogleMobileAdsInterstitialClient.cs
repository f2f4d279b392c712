using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Platform-specific interstitial backend; CreateInterstitialAd must precede LoadAd, and
    /// IsLoaded must be true before ShowInterstitial displays anything.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        // Summary:
        //     Creates an interstitial ad with given id.
        //
        // Parameters:
        //   adUnitId:
        //     Formed like ca-app-pub-0123456789~0123456789.
        void CreateInterstitialAd(string adUnitId);

        // Summary:
        //     Loads an interstitial ad with given ad request.
        //
        // Parameters:
        //   request:
        //     Ad request object which would be used to obtain ad.
        void LoadAd(AdRequest request);

        // Summary:
        //     Determines whether the interstitial ad has been succesfully loaded.
        //
        // Returns:
        //     Whether interstitial ad has been succesfully loaded.
        bool IsLoaded();

        // Summary:
        //     Shows interstitial ad.
        void ShowInterstitial();

        // Summary:
        //     Destroys the interstitial ad.
        void DestroyInterstitial();
    }
}
