namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Defines interface for MobileAdsClient
    /// </summary>
    public interface IMobileAdsClient
    {
        /// <summary>
        /// Initializes the mobile ads SDK with the given app id.
        /// </summary>
        void Initialize(string appId);

        /// <summary>
        /// Sets the application's volume level.
        /// </summary>
        /// <param name="volume">Volume.</param>
        void SetApplicationVolume(float volume);

        /// <summary>
        /// Sets whether or not the application is muted.
        /// </summary>
        /// <param name="muted">If set to <c>true</c> muted.</param>
        void SetApplicationMuted(bool muted);

        /// <summary>
        /// Sets whether the app is paused on background. This property is used on iOS platform only.
        /// </summary>
        /// <param name="pause"><c>true</c> if app should be paused on background, <c>false</c> otherwise.</param>
        void SetiOSAppPauseOnBackground(bool pause);
    }
}
