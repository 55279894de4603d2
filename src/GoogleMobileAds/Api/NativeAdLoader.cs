namespace GoogleMobileAds.Api
{
    using System;
    using GoogleMobileAds.Common;

    /// <summary>
    /// Enum which indicates gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown gender.
        /// </summary>
        Unknown,

        /// <summary>
        /// Male gender.
        /// </summary>
        Male,

        /// <summary>
        /// Female gender.
        /// </summary>
        Female,
    }

    /// <summary>
    /// Enum which indicates native ad type.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Custom template.
        /// </summary>
        CustomTemplate,
    }
}
