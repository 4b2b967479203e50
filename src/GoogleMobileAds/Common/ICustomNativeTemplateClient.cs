using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Describes an object that represents a custom native template ad.
    /// </summary>
    public interface ICustomNativeTemplateClient
    {
        /// <summary>
        /// Gets the custom template id of the custom native template ad.
        /// </summary>
        string GetTemplateId();

        /// <summary>
        /// Gets the image byte array asset that corresponds to the specified key.
        /// </summary>
        /// <param name="key">The asset key.</param>
        byte[] GetImageByteArray(string key);

        /// <summary>
        /// Gets the names of the assets populated in the custom native template ad.
        /// </summary>
        List<string> GetAvailableAssetNames();

        /// <summary>
        /// Gets the text asset that corresponds to the specified key.
        /// </summary>
        /// <param name="key">The asset key.</param>
        string GetText(string key);

        /// <summary>
        /// Performs the click action associated with a specified asset.
        /// </summary>
        /// <param name="assetName">The name of an asset supplied by the network.</param>
        void PerformClick(string assetName);

        /// <summary>
        /// Records an impression for the native ad.
        /// </summary>
        void RecordImpression();
    }
}
