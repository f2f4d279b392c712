// Stand-in for the ad network's AdSize: the smart banner, sized by the screen.
namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }
}
