namespace GoogleMobileAds.Api
{
    // Use this enum to specify the gender of the user.
    public enum Gender
    {
        Unknown,
        Male,
        Female
    }
}
