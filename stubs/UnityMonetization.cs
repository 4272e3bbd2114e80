// Stand-in for Unity Ads' Monetization API (not the SDK): unsupported, as on a desktop, unless a
// test sets isSupported; once initialized every placement is ready. Calls are told through
// Debug.Log.
namespace UnityEngine.Monetization
{
	public static class Monetization
	{
		public static bool isSupported;
		internal static bool initialized;

		public static void Initialize(string gameId, bool testMode)
		{
			initialized = true;
			Debug.Log("UnityAds Initialize " + gameId);
		}

		public static bool IsReady(string placementId)
		{
			return initialized;
		}

		public static ShowAdPlacementContent GetPlacementContent(string placementId)
		{
			return new ShowAdPlacementContent(placementId);
		}
	}

	public class ShowAdPlacementContent
	{
		readonly string placementId;

		public ShowAdPlacementContent(string placementId)
		{
			this.placementId = placementId;
		}

		public void Show()
		{
			Debug.Log("UnityAds Show " + placementId);
		}
	}
}
