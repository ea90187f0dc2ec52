/*
 * Shows an offer that leads to a bet message, paid either by watching an ad or by spending one
 * unit of click.cash. Closing instead restarts treasureGoblin's timer. Each handler that acts ends
 * by destroying this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class LuckyMsg : MonoBehaviour {
	public Button manaBtn;
	public Text xBtn;

	void Start () {
		if (GameManager.Instance.click.cash <= 0) {
			manaBtn.enabled = false;
			manaBtn.GetComponentInChildren<Text>().text = "마나가 부족해요";
			manaBtn.GetComponentInChildren<Text>().color = Color.gray;
			xBtn.gameObject.SetActive(true);
			Debug.Log("no mana!");
		}
		// If the player does nothing, the offer closes itself through OnClickClose after 60
		// seconds.
		Invoke("OnClickClose", 60);
	}

	public void OnClickViewAD () {
        GameManager.Instance.AdMgr.ShowAD_UnityAds(OnFinishedUnityAds);
	}

	public void OnClickUseMana () {
		Click click = GameManager.Instance.click;
		if (click.cash > 0) {
			click.cash--;
			Bet();
		}
	}

	public void OnClickClose () {
		GameManager.Instance.treasureGoblin.StartTimer();
		EndMsg();
	}

	void Bet () {
		EndMsg();
		GameManager.Instance.ObjMgr.ShowMessage(PrefebList.TgBetMsg);
	}

	void EndMsg () {
		Destroy(gameObject);
	}

	private void OnFinishedUnityAds () {
		Bet();
	}
}
