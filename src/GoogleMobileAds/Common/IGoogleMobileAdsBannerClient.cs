using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Platform-specific banner backend; CreateBannerView must come first, since LoadAd, Show, Hide
    /// and Destroy act on the view it creates.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        // Summary:
        //     Creates a banner view using the given ad unit id, ad size, and position.
        //
        // Parameters:
        //   adUnitId:
        //     The mobile app ad unit id.
        //
        //   adSize:
        //     Size of the banner to be created.
        //
        //   position:
        //     Position of the banner to be created.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Summary:
        //     Loads an ad into a banner view.
        //
        // Parameters:
        //   request:
        //     Ad request object to use to make ad request.
        void LoadAd(AdRequest request);

        // Summary:
        //     Shows the banner view on the screen using the specified position.
        void ShowBannerView();

        // Summary:
        //     Hides the banner view from the screen.
        void HideBannerView();

        // Summary:
        //     Destroys the banner view.
        void DestroyBannerView();
    }
}
