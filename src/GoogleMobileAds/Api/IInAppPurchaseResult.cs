#region

#endregion

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Details about a completed purchase.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Finish the purchase, consuming the inventory.
        /// </summary>
        void FinishPurchase();

        /// <summary>
        /// The product's ID.
        /// </summary>
        string ProductId { get; }
    }
}
