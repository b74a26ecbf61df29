namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the banner's position on the screen for the
    /// <see cref="BannerView.BannerView(string, AdSize, AdPosition)"/>
    /// constructor.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Positions the banner at the top of the screen.
        /// </summary>
        Top,

        /// <summary>
        /// Positions the banner at the bottom of the screen.
        /// </summary>
        Bottom
    }

    /// <summary>
    /// Represents gender for the <see cref="AdRequest.Builder.SetGender"/> method.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown gender.
        /// </summary>
        Unknown,

        /// <summary>
        /// Male gender.
        /// </summary>
        Male,

        /// <summary>
        /// Female gender.
        /// </summary>
        Female
    }
}
