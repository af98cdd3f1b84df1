// A plain stand-in of the Google Mobile Ads library's Android banner (not the library): no ad is
// fetched or drawn; it keeps the listener and fires it (load: loaded; show: opened; destroy: closed).
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Android
{
	internal class AndroidBannerClient : IGoogleMobileAdsBannerClient
	{
		private readonly IAdListener listener;

		public AndroidBannerClient(IAdListener listener)
		{
			this.listener = listener;
		}

		public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position) { }

		public void LoadAd(AdRequest request)
		{
			listener.FireAdLoaded();
		}

		public void ShowBannerView()
		{
			listener.FireAdOpened();
		}

		public void HideBannerView() { }

		public void DestroyBannerView()
		{
			listener.FireAdClosed();
		}
	}
}
