namespace GoogleMobileAds.Common
{
    // Summary:
    //     IAdListener is a listener proxy which will be used by platform analogue of google
    //     mobile ad listener. It provides needed listener methods as being fired only
    //     threw instance of listener proxy implementation, fireXXX methods (mentioned below)
    //     are used just to notify listener proxy.
    internal interface IAdListener
    {
        //
        // Summary:
        //     Sent when an ad is received (i.e. Called when an ad request has successfully
        //     loaded an ad)
        void FireAdLoaded();

        //
        // Summary:
        //     Sent when an ad request failed. (i.e called when an ad request failed to load)
        //
        // Parameters:
        //   message:
        //     The error message associated with the ad operation.
        void FireAdFailedToLoad(string message);

        //
        // Summary:
        //     Sent when an ad opens an overlay that covers the screen.(i.e. Called when an Activity
        //     is created in front of the app)
        void FireAdOpened();
        
        //
        // Summary:
        //     Sent when an user is about to return to the application after clicking on an ad.(i.e.
        //     Called just before dismissing a full screen view)
        void FireAdClosing();

        //
        // Summary:
        //     Sent when the user has left the app.(i.e. Called when ad is dismissed from a full
        //     screen view)
        void FireAdClosed();

        //
        // Summary:
        //     Sent when an ad leaves the application (e.g., to go to the browser).
        void FireAdLeftApplication();
    }
}
