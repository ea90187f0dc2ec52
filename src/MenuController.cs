/*
 * Handles the Android back key: each press closes an open message window first, otherwise the
 * menu, otherwise it asks to confirm quitting. On quit, it records a timer and saves.
 */
using UnityEngine;

public class MenuController : MonoBehaviour {
	public SetActive setActive;

	bool isTouchingBackButton;

    void Update () {
		if (Application.platform == RuntimePlatform.Android)
		{
			// GetKey stays true while the key is held; the flag lets only the first frame of each
			// press through.
			if (Input.GetKey(KeyCode.Escape)) {
				if (!isTouchingBackButton) {
					isTouchingBackButton = true;
					OnTouchBackButton();
				}
			} else {
				isTouchingBackButton = false;
			}
		}
	}

	void OnTouchBackButton () {
		if (GameManager.Instance.ObjMgr.messages.CloseActiveWin()) return; // 메시지 창이 있으면 메시지창 닫기

		if (setActive.IsOpened()) {
			setActive.CloseMenu();
		} else {
			ConfirmQuit ();
		}
	}

	public void ConfirmQuit () {
		GameManager.Instance.ObjMgr.ShowMessage("ConfirmQuit");
	}

	void OnApplicationQuit () {
		TimerManager.Instance.SetTimer(NonConnectReward.LAST_CONNECT_TIME, 0);
		GameManager.Instance.save.SaveData();
	}
}
