namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents a banner's position on the screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Positions an ad where it extends the full width of the screen and its top edge is 
        /// aligned with the top edge of the screen.
        /// </summary>
        Top,

        /// <summary>
        /// Positions an ad where it extends the full width of the screen and its bottom edge is 
        /// aligned with the bottom edge of the screen.
        /// </summary>
        Bottom,
    }
}
