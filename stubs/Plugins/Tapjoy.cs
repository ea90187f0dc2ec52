// Stand-in for the Tapjoy Unity SDK (TapjoyUnity.Tapjoy): not the vendor's code.
// No Tapjoy service: Connect() succeeds at once; a placement shown while connected is dismissed at once.
using System;

namespace TapjoyUnity
{
	public static class Tapjoy
	{
		public static bool IsConnected { get; private set; }

		public static void Connect()
		{
			IsConnected = true;
			UnityEngine.Debug.Log("[Tapjoy] connected");
		}

		public static void SetUserLevel(int level) { }

		public static void SetUserCohortVariable(int index, string value) { }

		// Shows a placement's content; onDismissed runs when the user closes it. Nothing is shown if not connected.
		public static void ShowPlacement(string placementName, Action onDismissed)
		{
			if (!IsConnected)
			{
				UnityEngine.Debug.Log("[Tapjoy] not connected, placement " + placementName + " not shown");
				return;
			}
			UnityEngine.Debug.Log("[Tapjoy] placement " + placementName + " shown");
			onDismissed?.Invoke();
		}
	}
}
