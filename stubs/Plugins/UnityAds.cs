// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements): not the vendor's code.
// No ad is served: after Initialize() a shown ad ends at once and reports Finished.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		static bool initialized;

		// Ads end as soon as they are shown, so none is ever showing.
		public static bool isShowing => false;

		public static void Initialize(string gameId, bool testMode)
		{
			initialized = true;
			Debug.Log("[UnityAds] initialized, game " + gameId + (testMode ? " (test mode)" : ""));
		}

		public static bool IsReady(string zone) => initialized;

		public static void Show(string zone, ShowOptions options)
		{
			ShowResult result = ShowResult.Failed;
			if (initialized)
			{
				Debug.Log("[UnityAds] ad shown, zone " + zone);
				result = ShowResult.Finished;
			}
			options?.resultCallback?.Invoke(result);
		}
	}
}
