using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    //
    // Summary:
    //     AdPosition defines where an AdView will be placed on the screen.
    public enum AdPosition
    {
        //
        // Summary:
        ///     On the top of the screen.
        Top = 0,
        //
        // Summary:
        ///     On the bottom of the screen.
        Bottom = 1,
    }
}
