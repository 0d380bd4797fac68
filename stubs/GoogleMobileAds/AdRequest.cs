// Stand-in for the ads SDK's AdRequest type. The SDK is not part of this project, but the
// interfaces in 002_GoogleMobileAds/src/GoogleMobileAds/Common name this type, so a plain empty
// class lets them build.
namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }
}
