namespace GoogleMobileAds.Common
{
    using System.Collections.Generic;

    /// <summary>
    /// The custom native template ad client interface.
    /// </summary>
    public interface ICustomNativeTemplateClient
    {
        #region Custom native ad methods

        /// <summary>
        /// Gets the template id for the ad.
        /// </summary>
        /// <returns>The template identifier.</returns>
        string GetTemplateId();

        /// <summary>
        /// Gets an image asset as a byte array.
        /// </summary>
        /// <returns>The image asset as a byte[].</returns>
        /// <param name="key">Key of the image asset.</param>
        byte[] GetImageByteArray(string key);

        /// <summary>
        /// Gets a list of the available asset names.
        /// </summary>
        /// <returns>The available assets.</returns>
        List<string> GetAvailableAssetNames();

        /// <summary>
        /// Gets a string asset.
        /// </summary>
        /// <returns>The text asset.</returns>
        /// <param name="key">Key of the string asset.</param>
        string GetText(string key);

        /// <summary>
        /// Performs the click action.
        /// </summary>
        /// <param name="assetName">Name of the clickable asset.</param>
        void PerformClick(string assetName);

        /// <summary>
        /// Records the impression for this native ad.
        /// </summary>
        void RecordImpression();
        #endregion
    }
}
