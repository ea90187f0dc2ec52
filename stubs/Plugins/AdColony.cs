// Stand-in for the AdColony ads plugin (rewarded V4VC video): not the vendor's code.
// No ad is served: the video ends at once and the V4VC reward callback runs.
using System;

public static class AdColony
{
	public static void ShowV4VC(string zoneId, Action onReward)
	{
		UnityEngine.Debug.Log("[AdColony] V4VC video played, zone " + zoneId);
		onReward?.Invoke();
	}
}
