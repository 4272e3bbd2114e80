using UnityEngine;
using UnityEngine.Monetization;
using Xunit;

public class AdTests
{
	[Fact]
	public void TheFirstAdManagerSurvivesSceneLoadsAndASecondDestroysItself()
	{
		Play.Launch(2);
		PrileVelAds first = PrileVelAds.Instance;
		Assert.True(first);
		Assert.Same(first, Play.Get<PrileVelAds>("PrileVelAds"));

		PrileVelAds second = new GameObject("second").AddComponent<PrileVelAds>();
		// A duplicate is gone after its first frame. Assert.False works here because a destroyed
		// Object converts to false.
		Play.Frames(1);
		Assert.False(second);
		Assert.Null(Play.Find("second"));
		Assert.Same(first, PrileVelAds.Instance);
	}

	[Fact]
	public void StartLoadsTheFacebookAdAndSetsUpUnityAdsOnlyWhereSupported()
	{
		Play.Launch();
		Assert.True(Play.Logged("StartApp DisableReturnAds"));
		Assert.True(Play.Logged("InterstitialAd interstitial LoadAd"));
		Assert.False(Play.Logged("UnityAds Initialize unity-game-id"));

		Monetization.isSupported = true;
		PrileVelAds ads = PrileVelAds.Instance;
		// Start is called again by hand so that Unity Ads, now marked as supported, get
		// initialized.
		ads.Start();
		Assert.True(Play.Logged("UnityAds Initialize unity-game-id"));
		int logged = Debug.lines.Count;
		ads.Unity_Fb_StartApp();
		ads.Unity_StartApp();
		ads.Fb_StartApp();
		Assert.Equal(new[] { "UnityAds Show video", "UnityAds Show video", "InterstitialAd interstitial Show" }, Debug.lines.GetRange(logged, 3));
	}

	[Fact]
	public void WithoutUnityAdsInterstitialsFallBackToFacebookOnceThenStartApp()
	{
		Play.Launch();
		PrileVelAds ads = PrileVelAds.Instance;
		int logged = Debug.lines.Count;
		ads.Unity_Fb_StartApp();
		ads.Unity_Fb_StartApp();
		Play.Frames(1);
		ads.Unity_StartApp();
		ads.Fb_StartApp();
		ads.Fb_StartApp();
		ads.OnStartAppInter();
		// The first call shows Facebook's interstitial and the second falls to StartApp, after
		// which the Facebook ad is disposed and loaded again. Fb_StartApp then shows Facebook once
		// before it too falls to StartApp.
		Assert.Equal(new[]
		{
			"InterstitialAd interstitial Show",
			"StartApp ShowDefaultAd INTERSTITIAL",
			"InterstitialAd interstitial Dispose",
			"InterstitialAd interstitial LoadAd",
			"StartApp ShowDefaultAd INTERSTITIAL",
			"InterstitialAd interstitial Show",
			"StartApp ShowDefaultAd INTERSTITIAL",
			"StartApp ShowDefaultAd INTERSTITIAL"
		}, Debug.lines.GetRange(logged, Debug.lines.Count - logged));
	}

	[Fact]
	public void EachBannerShowsOneViewInItsPlaceAndHidingDisposesIt()
	{
		Play.Launch();
		PrileVelAds ads = PrileVelAds.Instance;
		ads.ShowSmallBanner();
		ads.ShowSmallBanner();
		Assert.Equal(1, Play.Count("AdView small-banner Show at 480,0 size 320x50"));
		ads.HideSmallBanner();
		ads.HideSmallBanner();
		Assert.Equal(1, Play.Count("AdView small-banner Dispose"));
		ads.ShowSmallBanner();
		Assert.Equal(2, Play.Count("AdView small-banner Show at 480,0 size 320x50"));

		ads.ShowLargeBanner();
		ads.ShowLargeBanner();
		Assert.Equal(1, Play.Count("AdView large-banner Show at 0,470 size 300x250"));
		ads.HideLargeBanner();
		Assert.Equal(1, Play.Count("AdView large-banner Dispose"));
	}
}
