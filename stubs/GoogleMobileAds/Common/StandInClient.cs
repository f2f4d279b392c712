// Stand-in for the ad network's platform backend: fills every request at once, unless the
// environment variable ADS_NO_FILL is set, and prints each ad it shows or hides.
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal class StandInClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
    {
        private readonly IAdListener listener;
        private string adUnitId;
        private string kind;
        private bool loaded;

        public StandInClient(IAdListener listener)
        {
            this.listener = listener;
        }

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            kind = "banner at " + position;
        }

        public void CreateInterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
            kind = "interstitial";
        }

        public void LoadAd(AdRequest request)
        {
            // The fill is decided and reported inside LoadAd itself, before it returns; the real
            // backend answers later.
            loaded = Environment.GetEnvironmentVariable("ADS_NO_FILL") == null;
            if (listener == null)
                return;
            if (loaded)
                listener.FireAdLoaded();
            else
                listener.FireAdFailedToLoad("no fill");
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void ShowBannerView()
        {
            if (loaded)
                Print("shown");
        }

        public void ShowInterstitial()
        {
            if (loaded)
                Print("shown");
        }

        public void HideBannerView()
        {
            Print("hidden");
        }

        public void DestroyBannerView()
        {
            loaded = false;
        }

        public void DestroyInterstitial()
        {
            loaded = false;
        }

        private void Print(string what)
        {
            Console.WriteLine("ad " + adUnitId + ": " + kind + " " + what);
        }
    }
}
