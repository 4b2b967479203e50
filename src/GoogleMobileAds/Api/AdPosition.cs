namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents placement location for a banner ad.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// A position at the top of the view.
        /// </summary>
        Top,

        /// <summary>
        /// A position at the bottom of the view.
        /// </summary>
        Bottom,

        /// <summary>
        /// A position at the top left corner of the view.
        /// </summary>
        TopLeft,

        /// <summary>
        /// A position at the top right corner of the view.
        /// </summary>
        TopRight,

        /// <summary>
        /// A position at the bottom left corner of the view.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// A position at the bottom right corner of the view.
        /// </summary>
        BottomRight,

        /// <summary>
        /// A position at the center of the view.
        /// </summary>
        Center
    }
}
