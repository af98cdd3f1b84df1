#region

#endregion

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Handles in-app purchases.
    /// </summary>
	public interface IInAppPurchaseHandler
	{
	    /// <summary>
	    /// The Google Play Store License Key for the app.
	    /// </summary>
		string AndroidPublicKey { get; }

        /// <summary>
        /// Handles actions once the purchase is finished.
        /// </summary>
        void OnInAppPurchaseFinished(IInAppPurchaseResult result);

        /// <summary>
        /// Determines whether a purchase of the given product is valid.
        /// </summary>
        bool IsValidPurchase(string sku);
    }
}
