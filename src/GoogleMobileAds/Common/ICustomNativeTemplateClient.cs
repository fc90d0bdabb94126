using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Interface for the CustomNativeTemplateAd.
    /// This class is a client for the wrapper.
    /// This is an interal only class.
    /// </summary>
    public interface ICustomNativeTemplateClient
    {
        /// <summary>
        /// The unique custom template id to identify the type of custom native
        /// template ad.
        /// </summary>
        string GetTemplateId();

        /// <summary>
        /// Gets the image asset for a given key.
        /// </summary>
        byte[] GetImageByteArray(string key);

        /// <summary>
        /// Returns the list of available asset names.
        /// </summary>
        List<string> GetAvailableAssetNames();

        /// <summary>
        /// Gets an asset for a given key.
        /// </summary>
        string GetText(string key);

        /// <summary>
        /// Notfies the Google Mobile Ads SDK that a click has occured on the
        /// given asset.
        /// </summary>
        void PerformClick(string assetName);

        /// <summary>
        /// Records an impression.
        /// </summary>
        void RecordImpression();
    }
}
