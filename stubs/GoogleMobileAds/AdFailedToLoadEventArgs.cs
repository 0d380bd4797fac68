// Stand-in for the ads SDK's AdFailedToLoadEventArgs type. The SDK is not part of this project,
// but the interfaces in 002_GoogleMobileAds/src/GoogleMobileAds/Common name this type as event
// data, so a plain empty class lets them build.
using System;

namespace GoogleMobileAds.Api
{
    public class AdFailedToLoadEventArgs : EventArgs
    {
    }
}
