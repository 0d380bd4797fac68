namespace GoogleMobileAds.Api
{
    // This enum is used to specify the banner ad position.
    public enum AdPosition
    {
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        Center
    }
}
