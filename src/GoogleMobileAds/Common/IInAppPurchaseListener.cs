#region

using GoogleMobileAds.Api;

#endregion

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Handles listening to the result of an in-app purchase for an interstitial Ad
    /// </summary>
    internal interface IInAppPurchaseListener
    {
        /// <summary>
        /// These mirror IInAppPurchaseHandler's OnInAppPurchaseFinished and IsValidPurchase, one
        /// Fire method each.
        /// </summary>
        void FireOnInAppPurchaseFinished(IInAppPurchaseResult result);

        bool FireIsValidPurchase(string sku);
    }
}
