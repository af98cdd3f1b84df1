/*
 * Checks the ad, purchase and ad-client code: the ad container shows exactly one ad, ShowAd waits
 * for the service to initialise, only the exact test product ID is valid, a finished purchase is
 * consumed, and the factory's banner and interstitial clients report loaded, opened and closed to
 * their listener.
 */
using System.Collections.Generic;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

namespace Game.Tests
{
	public class AdTests
	{
		[Fact]
		public void TheAdContainerShowsOneAdOnceReady()
		{
			Play.Load("Arcade");
			// The service flag is static and another test sets it, so it is cleared first, and the
			// one ad must still appear within five frames.
			Advertisement.initialized = false;
			Play.Player.adContainer.SetActive(true);
			string printed = Play.Printed(() => Play.Frames(5));
			// Exactly one printed line may mention the ad, so a repeated show during these frames
			// fails the test.
			Assert.Single(printed.Split('\n'), line => line.Contains("an ad was shown"));
		}

		[Fact]
		public void ShowAdShowsOnlyOnceTheServiceIsInitialised()
		{
			Advertisement.initialized = false;
			UnityAdsExample ads = new GameObject("Ads").AddComponent<UnityAdsExample>();
			// Before Initialize, ShowAd prints nothing at all, not even a message.
			Assert.Equal("", Play.Printed(ads.ShowAd));
			Advertisement.Initialize("game", true);
			Assert.Contains("an ad was shown", Play.Printed(ads.ShowAd));
		}

		class Purchase : IInAppPurchaseResult
		{
			public bool finished;
			public void FinishPurchase() { finished = true; }
			public string ProductId { get { return "android.test.purchased"; } }
		}

		[Fact]
		public void OnlyTheTestSkuIsValidAndAFinishedPurchaseIsConsumed()
		{
			var handler = new GoogleMobileAdsDemoHandler();
			Assert.True(handler.IsValidPurchase("android.test.purchased"));
			// The check is case-sensitive: only the first letter differs here.
			Assert.False(handler.IsValidPurchase("Android.test.purchased"));
			var purchase = new Purchase();
			handler.OnInAppPurchaseFinished(purchase);
			Assert.True(purchase.finished);
			Assert.Equal("Purchase Succeeded! Credit user here.", GoogleMobileAdsDemoScript.OutputMessage);
		}

		class Listener : IAdListener
		{
			public readonly List<string> events = new List<string>();
			public void FireAdLoaded() { events.Add("loaded"); }
			public void FireAdFailedToLoad(string message) { events.Add("failed"); }
			public void FireAdOpened() { events.Add("opened"); }
			public void FireAdClosing() { events.Add("closing"); }
			public void FireAdClosed() { events.Add("closed"); }
			public void FireAdLeftApplication() { events.Add("left"); }
		}

		[Fact]
		public void TheFactorysClientsReportToTheirListener()
		{
			var bannerListener = new Listener();
			IGoogleMobileAdsBannerClient banner = GoogleMobileAdsClientFactory.GetGoogleMobileAdsBannerClient(bannerListener);
			banner.CreateBannerView("unit", new AdSize(), AdPosition.Bottom);
			banner.LoadAd(new AdRequest());
			banner.ShowBannerView();
			banner.DestroyBannerView();
			// The three events arrive in this order, with no failed, closing or left event.
			Assert.Equal(new[] { "loaded", "opened", "closed" }, bannerListener.events);

			var interstitialListener = new Listener();
			IGoogleMobileAdsInterstitialClient interstitial = GoogleMobileAdsClientFactory.GetGoogleMobileAdsInterstitialClient(interstitialListener);
			interstitial.CreateInterstitialAd("unit");
			// An interstitial counts as loaded only after LoadAd.
			Assert.False(interstitial.IsLoaded());
			interstitial.LoadAd(new AdRequest());
			Assert.True(interstitial.IsLoaded());
			interstitial.ShowInterstitial();
			interstitial.DestroyInterstitial();
			Assert.Equal(new[] { "loaded", "opened", "closed" }, interstitialListener.events);
		}
	}
}
