/*
 * Drives a skill button with a coroutine that, while the component is enabled, refreshes the
 * button once a second from the skill state. UseSkill1 shows dosaSprite and sets one CoolTime_1
 * timer covering play time plus cooldown. reservedCooltime marks the playing phase; once
 * skillLeftTime reaches zero, chkTimer1 clears it so the rest of the timer counts as cooldown.
 * chkTimer1 checks IsLocked, IsPlayingSkill and IsCoolTimeSkill in that order to pick the label.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Dosa : MonoBehaviour {
	public Button skill1Btn;
	public Dosa_ProxyBeggar proxyBeggar;
	public Dosa_Sprite dosaSprite;

	/// <summary>
	/// Set by UseSkill1 and cleared by chkTimer1 when skillLeftTime reaches zero; while it is set,
	/// a running CoolTime_1 counts as play time, not cooldown.
	/// </summary>
	private bool reservedCooltime;

	void OnEnable () {
		// Started by name so that StopCoroutine with the same string in OnDisable can stop it.
		StartCoroutine ("UpdateFunc");
	}

	void OnDisable () {
		StopCoroutine ("UpdateFunc");
	}

	IEnumerator UpdateFunc () {
		while (true) {
			chkTimer1();
			yield return new WaitForSeconds (1.0f);
		}
	}

	public void UseSkill1() {
		dosaSprite.gameObject.SetActive (true);
		skill1Btn.interactable = false;
		dosaSprite.Show ();
		reservedCooltime = true;

		// Each value is truncated to int before adding; for example, 10.7 s and 60 s give a 70 s
		// timer.
		int totalTime = (int)GameManager.Instance.save.tickValueDosa2 + (int)GameManager.Instance.save.tickValueDosa3;
		Debug.Log ("totalTime : " + (int)GameManager.Instance.save.tickValueDosa2 + "   " + (int)GameManager.Instance.save.tickValueDosa3);
		TimerManager.Instance.SetTimer (TimerCode.CoolTime_1, totalTime);
	}

	public void StartCoolTimer1() {
		// Sets only the cooldown part, without play time, then refreshes the button at once
		// instead of waiting for the next tick.
		TimerManager.Instance.SetTimer (TimerCode.CoolTime_1, (int) GameManager.Instance.save.tickValueDosa3);
		chkTimer1 ();
	}
		
	public bool IsReadySkill() {
		return ( IsLocked()== false) && (IsPlayingSkill()==false) && (IsCoolTimeSkill()==false);
	}
	
	public bool IsLocked() {
		// Locked while countDosa1 is zero or while iconGpc is shown.
		return (GameManager.Instance.save.countDosa1 == 0 || GameManager.Instance.click.items.iconGpc.gameObject.activeSelf == true);
	}

	public bool IsPlayingSkill() {
		if (reservedCooltime == true && dosaSprite.skillLeftTime > 0) {
			return true;
		} else {
			return false;
		}
	}

	public bool IsCoolTimeSkill() {
		System.TimeSpan t = TimerManager.Instance.GetTimeSpan(TimerCode.CoolTime_1);
		return (reservedCooltime == false && t.TotalSeconds > 0);
	}

	public float GetCoolTimeRate() {
		if (dosaSprite.IsOnSkill() == true) {
			return dosaSprite.GetSkillTimeRate();
		} else {
			System.TimeSpan t = TimerManager.Instance.GetTimeSpan(TimerCode.CoolTime_1);
			// Fraction of the cooldown elapsed; for example, 45 s left of 60 gives 1 - 45/60 =
			// 0.25.
			return 1f - (float) t.TotalSeconds / GameManager.Instance.save.tickValueDosa3;		
		}
	}

	public string GetCoolTimeStr() {
		System.TimeSpan t = TimerManager.Instance.GetTimeSpan(TimerCode.CoolTime_1);
		if (t.TotalSeconds > 0) {
			// For example, 75 s left gives 01:15.
			return string.Format ("{0:D2}:{1:D2}", t.Minutes, t.Seconds);
		} else {
			return string.Empty;
		}
	}

	private void chkTimer1() {
		// Clears the flag first, so the checks below treat the skill as finished and any remaining
		// timer as cooldown.
		if (reservedCooltime == true && dosaSprite.skillLeftTime <= 0f) {
			reservedCooltime = false;
		}

		var btn = skill1Btn;
		var btnLabel = "각설이 타령";

		System.TimeSpan t = TimerManager.Instance.GetTimeSpan(TimerCode.CoolTime_1);
		// Without a label there is nothing to update.
		if (btn == null || btn.GetComponentInChildren<Text>() == null) {
			return;
		}

		if (IsLocked()) {
			// locked
			btn.GetComponentInChildren<Text>().text = "잠겨있습니다";
			btn.interactable = false;
		} else if (IsPlayingSkill()) {
			// skill play
			btn.GetComponentInChildren<Text>().text = (int) dosaSprite.skillLeftTime + "초";
			btn.interactable = false;
		} else if (IsCoolTimeSkill() == true) {
			// cooltime left
			var strTimespan = string.Format ("{0:D2}분 {1:D2}초", t.Minutes, t.Seconds);
			// Only the cooldown and ready branches check IsActive; the locked and playing branches
			// update the button even when it is inactive.
			if (btn.IsActive()) {
				btn.GetComponentInChildren<Text>().text = strTimespan;
				btn.interactable = false;
			}
		} else {
			// button active
			if (btn.IsActive()) {
				btn.GetComponentInChildren<Text>().text = btnLabel;
				btn.interactable = true;
			}
		}
	}
}
