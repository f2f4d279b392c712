namespace GoogleMobileAds.Api
{
    // Summary:
    //     AdMob targeting gender defines the person's gender to help with ad targeting. If
    //     no targeting gender is specified, Unknown is used.
    public enum Gender
    {
        //
        // Summary:
        //     The gender is not specified.
        Unknown = 0,
        //
        // Summary:
        //     Male gender.
        Male = 1,
        //
        // Summary:
        //     Female gender.
        Female = 2,
    }
}
