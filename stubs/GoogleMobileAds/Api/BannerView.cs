// Stand-in for the ad network's BannerView: drives the stand-in backend and is its listener.
using System;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    public class BannerView : IAdListener
    {
        private readonly IGoogleMobileAdsBannerClient client;

        public event EventHandler<EventArgs> AdLoaded;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            client = new StandInClient(this);
            client.CreateBannerView(adUnitId, adSize, position);
        }

        public void LoadAd(AdRequest request)
        {
            client.LoadAd(request);
        }

        public void Show()
        {
            client.ShowBannerView();
        }

        public void Hide()
        {
            client.HideBannerView();
        }

        public void Destroy()
        {
            client.DestroyBannerView();
        }

        void IAdListener.FireAdLoaded()
        {
            AdLoaded?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Failure and the other ad events are dropped here; the real BannerView raises an event
        /// for each.
        /// </summary>
        void IAdListener.FireAdFailedToLoad(string message) { }
        void IAdListener.FireAdOpened() { }
        void IAdListener.FireAdClosing() { }
        void IAdListener.FireAdClosed() { }
        void IAdListener.FireAdLeftApplication() { }
    }
}
