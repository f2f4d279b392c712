// Stand-in for the ad network's InterstitialAd: drives the stand-in backend.
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    public class InterstitialAd
    {
        /// <summary>
        /// There is no listener, so loads raise no events, unlike the real InterstitialAd.
        /// </summary>
        private readonly IGoogleMobileAdsInterstitialClient client = new StandInClient(null);

        public InterstitialAd(string adUnitId)
        {
            client.CreateInterstitialAd(adUnitId);
        }

        public void LoadAd(AdRequest request)
        {
            client.LoadAd(request);
        }

        public bool IsLoaded()
        {
            return client.IsLoaded();
        }

        public void Show()
        {
            client.ShowInterstitial();
        }
    }
}
