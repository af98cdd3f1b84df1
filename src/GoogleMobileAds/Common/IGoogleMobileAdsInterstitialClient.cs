/*
 * Abstracts a platform interstitial ad client: it is created per ad unit, loaded from a request,
 * shown and destroyed, and sends purchase callbacks to a listener.
 */
#region


using GoogleMobileAds.Api;

#endregion

namespace GoogleMobileAds.Common
{
    internal interface IGoogleMobileAdsInterstitialClient
    {
        void CreateInterstitialAd(string adUnitId);
        void LoadAd(AdRequest request);
        bool IsLoaded();
        void ShowInterstitial();
        void DestroyInterstitial();

        void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey);
    }
}
