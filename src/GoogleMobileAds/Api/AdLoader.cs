using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The only member, so default(NativeAdType) is CustomTemplate.
    /// </summary>
    public enum NativeAdType
    {
        CustomTemplate        // Custom native template ad.
    }

    public enum Gender
    {
        /// <summary>
        /// Value 0, so default(Gender) is Unknown.
        /// </summary>
        Unknown = 0,            // The user's gender is unknown.
        Male    = 1,            // The user's gender is male.
        Female  = 2             // The user's gender is female.
    }
}
