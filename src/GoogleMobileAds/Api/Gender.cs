namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the user gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// <c>Gender</c> value unknown.
        /// </summary>
        Unknown,

        /// <summary>
        /// Male user.
        /// </summary>
        Male,

        /// <summary>
        /// Female user.
        /// </summary>
        Female
    }
}
