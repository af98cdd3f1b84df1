#region


using GoogleMobileAds.Api;

#endregion

namespace GoogleMobileAds.Common
{
    // Interface this is meant to wrap the invocation of JNI calls to the Google Mobile Ads SDK.
    // Used to encapsulate if the banner is being loaded on iOS, Android or Unity.
    internal interface IGoogleMobileAdsBannerClient
    {
        // Creates a banner view with the specified position.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Loads a banner ad.
        void LoadAd(AdRequest request);

        // Shows or hides the banner view.
        void ShowBannerView();
        void HideBannerView();

        // Destroys the banner view.
        void DestroyBannerView();
    }
}
