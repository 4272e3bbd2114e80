// Stand-in for the StartApp ad SDK (not the SDK): no ads are shown; each call is told through
// Debug.Log.
using UnityEngine;

namespace StartApp
{
	public class AdSdk
	{
		public static AdSdk Instance { get; } = new AdSdk();

		public void DisableReturnAds()
		{
			Debug.Log("StartApp DisableReturnAds");
		}

		public void ShowDefaultAd(InterstitialAd.AdType adType, object listener)
		{
			Debug.Log("StartApp ShowDefaultAd " + adType);
		}
	}

	public class InterstitialAd
	{
		public enum AdType
		{
			INTERSTITIAL
		}
	}
}
