namespace GoogleMobileAds.Api
{
    // The type of the native ad.
    public enum NativeAdType
    {
        CustomTemplate
    }
}
