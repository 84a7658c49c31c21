using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Plugin to code interface to handle the Unity in-app purchases callbacks from the native plugin
    /// </summary>
    internal interface IInAppPurchaseListener
    {
        /// <summary>
        /// Mirrors IInAppPurchaseHandler's two callbacks, each name prefixed with Fire.
        /// </summary>
        void FireOnInAppPurchaseFinished(IInAppPurchaseResult result);

        bool FireIsValidPurchase(string sku);
    }
}
