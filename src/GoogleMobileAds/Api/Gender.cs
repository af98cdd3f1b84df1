namespace GoogleMobileAds.Api
{
    /// <summary>
    /// User's gender information.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is 0, so a default Gender value reads as Unknown.
        /// </summary>
        Unknown = 0,
        Male,
        Female,
    }
}
