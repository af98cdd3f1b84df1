#region


#endregion

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Where a banner ad is shown on screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Top is pinned to 0; the rest follow as 1 to 5 in the listed order.
        /// </summary>
        Top = 0,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
    }
}
