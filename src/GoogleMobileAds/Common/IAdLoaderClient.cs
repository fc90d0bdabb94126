using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Note that this does not inherit from IAdClient because its chained dependency
    // with the Ad object.

    /// <summary>
    /// Interface for native ads client. This is an interal only class.
    /// </summary>
    public interface IAdLoaderClient
    {
        /// <summary>
        /// Raised when a native ad request fails. The only success event is
        /// OnCustomNativeTemplateAdLoaded below.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Indicates that a custom native template ad has loaded.
        /// </summary>
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        /// <summary>
        /// Starts loading a native ad.
        /// </summary>
        void LoadAd(AdRequest request);
    }
}
