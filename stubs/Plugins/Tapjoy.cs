// Stand-in for the Tapjoy Unity SDK (TapjoyUnity.Tapjoy): not the vendor's code.
// No Tapjoy service: Connect() succeeds at once; a placement shown while connected is dismissed at once.
using System;
using System.Collections.Generic;

namespace TapjoyUnity
{
	public static class Tapjoy
	{
		static readonly Dictionary<int, string> cohorts = new Dictionary<int, string>();

		public static bool IsConnected { get; private set; }
		public static int UserLevel { get; private set; }
		public static IReadOnlyDictionary<int, string> UserCohortVariables => cohorts;

		public static void Connect()
		{
			IsConnected = true;
			UnityEngine.Debug.Log("[Tapjoy] connected");
		}

		public static void SetUserLevel(int level) { UserLevel = level; }

		public static void SetUserCohortVariable(int index, string value) { cohorts[index] = value; }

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
