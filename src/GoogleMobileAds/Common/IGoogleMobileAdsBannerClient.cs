using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Interface representing a banner client for Google Mobile Ads. This interface
    /// is exposed persay for dependency injection and unit testing.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Create an instance of banner view.
        /// </summary>
        /// <param name="adUnitId">The Ad Unit ID</param>
        /// <param name="adSize">Size of the ad.</param>
        /// <param name="position">Position of the banner ad</param>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Loads the ad.
        /// </summary>
        /// <param name="request">Represents the ad request to load into the banner view.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Display the banner on the screen.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hide the banner from the screen.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroy the banner view.
        /// </summary>
        void DestroyBannerView();
    }
}
