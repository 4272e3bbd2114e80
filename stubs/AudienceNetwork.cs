// Stand-in for the Audience Network ad SDK (not the SDK): no ads are fetched or shown. Every load
// succeeds, and each call is told through Debug.Log with its placement and position.
using System.Collections;
using UnityEngine;

namespace AudienceNetwork
{
	public delegate void FBInterstitialAdBridgeCallback();

	public delegate void FBInterstitialAdBridgeErrorCallback(string error);

	public enum AdSize
	{
		BANNER_HEIGHT_50,
		RECTANGLE_HEIGHT_250
	}

	public enum AdPosition
	{
		CUSTOM
	}

	public class AdView
	{
		readonly string placementId;
		public System.Action AdViewDidLoad;

		public AdView(string placementId, AdSize size)
		{
			this.placementId = placementId;
		}

		public void Register(GameObject gameObject)
		{
		}

		public void LoadAd()
		{
			Debug.Log("AdView " + placementId + " LoadAd");
			// Here the load callback runs at once, inside LoadAd. The real SDK fetches over the
			// network and calls back later.
			AdViewDidLoad?.Invoke();
		}

		public bool Show(double x, double y, double width, double height)
		{
			Debug.Log("AdView " + placementId + " Show at " + x + "," + y + " size " + width + "x" + height);
			return true;
		}

		public void Dispose()
		{
			Debug.Log("AdView " + placementId + " Dispose");
		}
	}

	/// <summary>The user closes a shown ad on the next frame.</summary>
	public class InterstitialAd
	{
		readonly string placementId;
		MonoBehaviour host;
		public FBInterstitialAdBridgeCallback InterstitialAdDidLoad;
		public FBInterstitialAdBridgeErrorCallback InterstitialAdDidFailWithError;
		public FBInterstitialAdBridgeCallback InterstitialAdWillLogImpression;
		public FBInterstitialAdBridgeCallback InterstitialAdDidClick;
		public FBInterstitialAdBridgeCallback interstitialAdDidClose;
		public FBInterstitialAdBridgeCallback interstitialAdActivityDestroyed;

		public InterstitialAd(string placementId)
		{
			this.placementId = placementId;
		}

		public void Register(GameObject gameObject)
		{
			host = gameObject.GetComponent<MonoBehaviour>();
		}

		public void LoadAd()
		{
			Debug.Log("InterstitialAd " + placementId + " LoadAd");
			InterstitialAdDidLoad?.Invoke();
		}

		public bool Show()
		{
			Debug.Log("InterstitialAd " + placementId + " Show");
			host.StartCoroutine(CloseOnNextFrame());
			return true;
		}

		IEnumerator CloseOnNextFrame()
		{
			yield return null;
			interstitialAdDidClose?.Invoke();
		}

		public void Dispose()
		{
			Debug.Log("InterstitialAd " + placementId + " Dispose");
		}
	}
}

namespace AudienceNetwork.Utility
{
	public static class AdUtility
	{
		/// <summary>
		/// This is fixed at 1, so convert returns its input. The SDK uses the device's screen
		/// density.
		/// </summary>
		const double density = 1.0;

		/// <summary>Pixels to density-independent units.</summary>
		public static double convert(double deviceSize)
		{
			return deviceSize / density;
		}
	}
}
