namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Callbacks for in-app purchases.
    /// </summary>
    public interface IInAppPurchaseHandler
    {
        /// <summary>
        /// Called when the client requests buying an InAppPurchase. You need to implement this method.
        /// Via the <code>result</code> parameter you have the chance to mark this purchase as finished later.
        /// </summary>
        /// <param name="result">Contains info about the requested product to purchase. This allows you to mark this purchase as finished.</param>
        void OnInAppPurchaseFinished(IInAppPurchaseResult result);

        /// <summary>
        /// Called by ADMob when the user clicks an inAppPurchase ad. This allows you to verify the purchase on your server before returning true.
        /// If this method returns false, onInAppPurchaseRequested will not be called.
        /// </summary>
        /// <param name="sku">Sku of the product to be purchased.</param>
        /// <return>True if you want to verify the purchase on your server before showing billing UI.
        /// Return false if this is not an approved sku. This will disable the overlay.</return>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Fetches the google android public key, required to verify the signature
        /// of the response of an IAB purchase.
        /// The key can be obtained while configuring the in-app products in application info page in
        /// google play developer console. 
        /// </summary>
        ///<return> The Google Android Public Key.</return>
        string AndroidPublicKey { get; }
    }
}
