namespace GoogleMobileAds.Common
{
    using System;
    using GoogleMobileAds.Api;

    /// <summary>
    /// The ad loader client interface for loader ads.
    /// </summary>
    public interface IAdLoaderClient
    {
        #region loader events

        /// <summary>
        /// Occurs when the ad loader has failed to load an ad.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Occurs when a custom native ad has been received.
        /// </summary>
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        #endregion

        /// <summary>
        /// Requests a new ad from the loader.
        /// </summary>
        /// <param name="request">Ad Request.</param>
        void LoadAd(AdRequest request);
    }
}
