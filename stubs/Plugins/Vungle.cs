// Stand-in for the Vungle ads plugin (Vungle): not the vendor's code.
// No ad is served: playAd() ends the ad at once and raises onAdEndedEvent.
using System;

public static class Vungle
{
	public static event Action onAdEndedEvent;

	public static void playAd()
	{
		UnityEngine.Debug.Log("[Vungle] ad played");
		onAdEndedEvent?.Invoke();
	}
}
