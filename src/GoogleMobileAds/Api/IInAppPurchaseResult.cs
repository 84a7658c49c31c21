namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents a Product of an in-app purchase.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Allows you to mark this product as finished so it can be used again.
        /// After calling this method you can not access this object any longer.
        /// </summary>
        void FinishPurchase();

        /// <summary>
        /// Gets the identifier of this in-app product.
        /// </summary>
        /// <value>The product identifier.</value>
        string ProductId { get; }
    }
}
