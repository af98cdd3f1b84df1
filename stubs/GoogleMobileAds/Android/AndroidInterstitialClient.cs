// A plain stand-in of the Google Mobile Ads library's Android interstitial (not the library): no ad
// is fetched or drawn; it keeps the listener and fires it (load: loaded; show: opened; destroy: closed).
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Android
{
	internal class AndroidInterstitialClient : IGoogleMobileAdsInterstitialClient
	{
		private readonly IAdListener listener;
		private bool loaded;

		public AndroidInterstitialClient(IAdListener listener)
		{
			this.listener = listener;
		}

		public void CreateInterstitialAd(string adUnitId) { }

		public void LoadAd(AdRequest request)
		{
			loaded = true;
			listener.FireAdLoaded();
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void ShowInterstitial()
		{
			listener.FireAdOpened();
		}

		public void DestroyInterstitial()
		{
			loaded = false;
			listener.FireAdClosed();
		}

		public void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey) { }
	}
}
