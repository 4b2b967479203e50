namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Describes the types of native ads.
    /// </summary>
    public enum NativeAdType
    {
         /// <summary>
        /// Indicates a native ad with a fully customizable format that is shared between the Google
        /// Mobile Ads SDK and the publisher's ad network.
        /// </summary>
        CustomTemplate,
    }
}
