/*
 * Connects to Tapjoy at start if not already connected. It then reports the saved ceocount as the
 * user level.
 */
using UnityEngine;

public class TapjoyManager : MonoBehaviour {

	void Start() {
		if(!TapjoyUnity.Tapjoy.IsConnected)
			TapjoyUnity.Tapjoy.Connect ();
		
		SetUserLevel (GameManager.Instance.save.ceocount);
		TapjoyUnity.Tapjoy.SetUserCohortVariable (1, "TestUserCohortVariable");
	}
	
	public void SetUserLevel(int level) {
		Debug.Log ("GameManager.Instance.save.ceocount = " + level);
		TapjoyUnity.Tapjoy.SetUserLevel (level);
	}
}
