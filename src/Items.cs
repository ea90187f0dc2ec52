/*
 * Runs the player's item boosts and one-time rewards. Spending one click.cash starts a 10-second
 * coroutine that either raises gold per click or adds gold to click.totalGold every 0.1 s. Other
 * code reads the per-click boost through GetGoldPerClick, and spending click.cash_super starts the
 * 100× versions. Whether iconGpc or iconGps is active doubles as the running flag, so each kind of
 * boost runs once at a time, and nowTime1 and nowTime2 feed the cooldown bars. Four rewarded-ad
 * channels grant cash and start timers in TimerManager, which UpdateFunc polls each second to
 * relabel their buttons, while PlayerPrefs flags keep each one-time reward's cover shown across
 * launches.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Items : MonoBehaviour {
	public Click click;
	public GoldPerSec gps;

	/// <summary>
	/// Seconds elapsed in the running per-click boost (nowTime1) and per-second boost (nowTime2);
	/// each is reset to 0 when its boost ends, so both read 0 while idle.
	/// </summary>
	float nowTime1;
	float nowTime2;
	/// <summary>
	/// True only while a super coroutine runs; GetGoldPerClick picks the 100× rate from it.
	/// </summary>
	[HideInInspector]
	public bool isSuperGPCMode;
	[HideInInspector]
	public bool isSuperGPSMode;

	public GameObject iconGpc;
	public GameObject iconGps;
	public GameObject rateClose;
	public GameObject friendClose;
	public GameObject likeFacebookClose;
	public GameObject linkSantaClose;
	public GameObject linkTickleClose;
	public GameObject linkKKBClose;
	public Button adTimerBtn1;
	public Button adTimerBtn2;
	public Button adTimerBtn3;
	public Button adTimerBtn4;
	public Text cashCount;
	public Text cashSuperCount;

	int rating;
	int friendSoge;

	/// <summary>
	/// Each boost lasts maxTime seconds; multi is the total multiplier, of which multi − 1 is paid
	/// out as extra on top of the base.
	/// </summary>
	float maxTime1 = 10;
	int multi1 = 10;
	float maxTime2 = 10;
	int multi2 = 10;

	int multi1_super = 100;
	int multi2_super = 100;


	/// <summary>
	/// Restores the saved one-time reward flags: a stored 1 shows the matching cover object, and
	/// anything else, including the default 0 for a missing key, hides it.
	/// </summary>
	void Start () {
		rating = PlayerPrefs.GetInt("rating", 0);
		if (rating == 1)
			rateClose.SetActive(true);
		else
			rateClose.SetActive(false);
		
		friendSoge = PlayerPrefs.GetInt("friendSoge", 0);
		if (friendSoge == 1)
			friendClose.SetActive(true);
		else
			friendClose.SetActive(false);
		
		int likeFacebook = PlayerPrefs.GetInt("likeFacebook", 0);
		if (likeFacebook == 1)
			likeFacebookClose.SetActive(true);
		else
			likeFacebookClose.SetActive(false);
		
		int linkSanta = PlayerPrefs.GetInt("linkSanta", 0);
		int linkTickle = PlayerPrefs.GetInt("linkTickle", 0);
		int linkKKB = PlayerPrefs.GetInt("linkKKB", 0);
		if (linkSanta == 1)
			linkSantaClose.SetActive(true);
		else
			linkSantaClose.SetActive(false);

		if (linkTickle == 1)
			linkTickleClose.SetActive(true);
		else
			linkTickleClose.SetActive(false);
		
		if (linkKKB == 1)
			linkKKBClose.SetActive(true);
		else
			linkKKBClose.SetActive(false);
	}

	/// <summary>
	/// Relabels one ad button from its remaining cooldown. Any code other than AD_2, AD_3 or AD_4
	/// falls to button 1 and its label, and inactive buttons are left untouched.
	/// </summary>
	void chkAdTimer (string timerCode) {
		Button buttonScript = adTimerBtn1;
		string name = "동영상 보고 마나 1개 얻기 채널 1";
		if (timerCode == TimerCode.AD_2) {
			buttonScript = adTimerBtn2;
			name = "채널 2";
		} else if (timerCode == TimerCode.AD_3) {
			buttonScript = adTimerBtn3;
			name = "채널 3";
		} else if (timerCode == TimerCode.AD_4) {
			buttonScript = adTimerBtn4;
			name = "채널 4";
		}

		System.TimeSpan ts = TimerManager.Instance.GetTimeSpan(timerCode);
		if (ts.TotalSeconds > 0) {
			// Two-digit minutes and seconds: 65 s left shows 01 and 05.
			string timeTxt = string.Format("{0:D2}분 {1:D2}초", ts.Minutes, ts.Seconds);
			if (buttonScript.IsActive()) {
				buttonScript.GetComponentInChildren<Text>().text = timeTxt;
				buttonScript.interactable = false;
			}
		} else {
			if (buttonScript.IsActive()) {
				buttonScript.GetComponentInChildren<Text>().text = name;
				buttonScript.interactable = true;
			}
		}
	}

	/// <summary>
	/// Refreshes the button at once instead of waiting up to a second for the next UpdateFunc pass.
	/// </summary>
	void StartAdCoolTimer (string timerCode) {
		TimerManager.Instance.SetTimer(timerCode, Config.AD_COOLTIME_SECONDS);
		chkAdTimer(timerCode);
	}

	/// <summary>
	/// Returns only the extra gold: with goldperClick 5, normal mode gives 5 × 9 = 45 and super
	/// mode 5 × 99 = 495, so one base amount plus this is 10× or 100×. With no boost running it
	/// returns 0.
	/// </summary>
	public float GetGoldPerClick () {
		if (isSuperGPCMode && iconGpc.gameObject.activeSelf)
			return click.goldperClick * (multi1_super - 1);

		if (iconGpc.gameObject.activeSelf)
			return click.goldperClick * (multi1 - 1);
		return 0;
	}

	/// <summary>
	/// Fraction of the boost elapsed, from 0 to about 1; 2.5 s into a 10 s boost gives 0.25.
	/// </summary>
	public float GetCooltimeRate_gold () {
		return nowTime1 / maxTime1;
	}

	public float GetCooltimeRate_speed () {
		return nowTime2 / maxTime2;
	}

	/// <summary>
	/// The icon is turned on in the first step, which runs inside StartCoroutine, so
	/// IsEnabledGold3x rejects a second purchase at once. The loop ends after about 100 ticks of
	/// 0.1 s, resetting nowTime1 and hiding the icon.
	/// </summary>
	IEnumerator clickGold3xgo () { // 10초동안 클릭당 골드 10배 타이머
		bool exitable = true;
		while (exitable) {
			iconGpc.SetActive(true);
			nowTime1 += 0.1f;
			if (nowTime1 >= maxTime1) {
				nowTime1 = 0;
				exitable = false;
				iconGpc.SetActive(false);
			}
			yield return new WaitForSeconds(0.1f);
		}
	}

	IEnumerator speedGold3xgo () {
		bool exitable = true;
		// Fixed when the boost starts: with 20 gold per second, 20 / 10 × 9 = 18 gold per 0.1 s
		// tick, and later changes to the rate do not alter it. The final tick still pays.
		float speedGold = gps.GetGoldPerSec() / 10 * (multi2 - 1);
		while (exitable) {
			iconGps.SetActive(true);
			nowTime2 += 0.1f;
			if (nowTime2 >= maxTime2) {
				nowTime2 = 0;
				exitable = false;
				iconGps.SetActive(false);
			}
			click.totalGold += speedGold;
			yield return new WaitForSeconds(0.1f);
		}
	}

	/// <summary>
	/// Same loop as clickGold3xgo, but it holds isSuperGPCMode for its duration, which switches
	/// GetGoldPerClick to the 100× rate.
	/// </summary>
	IEnumerator clickGold3xgo_super () { // 10초동안 클릭당 골드 100배 타이머
		bool exitable = true;
		isSuperGPCMode = true;
		while (exitable) {
			iconGpc.SetActive(true);
			nowTime1 += 0.1f;
			if (nowTime1 >= maxTime1) {
				nowTime1 = 0;
				exitable = false;
				isSuperGPCMode = false;
				iconGpc.SetActive(false);
			}
			yield return new WaitForSeconds(0.1f);
		}
	}

	IEnumerator speedGold3xgo_super () {
		bool exitable = true;
		isSuperGPSMode = true;
		// With 20 gold per second: 20 / 10 × 99 = 198 gold per tick.
		float speedGold = gps.GetGoldPerSec() / 10 * (multi2_super - 1);
		while (exitable) {
			iconGps.SetActive(true);
			nowTime2 += 0.1f;
			if (nowTime2 >= maxTime2) {
				nowTime2 = 0;
				exitable = false;
				isSuperGPSMode = false;
				iconGps.SetActive(false);
			}
			click.totalGold += speedGold;
			yield return new WaitForSeconds(0.1f);
		}
	}

	/// <summary>
	/// A boost can be bought only outside the treasure goblin event, with at least one cash, and
	/// while no per-click boost of either kind is running, since both kinds share iconGpc.
	/// </summary>
	public bool IsEnabledGold3x () {
		if (GameManager.Instance.treasureGoblin.IS_PLAYING)
			return false;
		if (click.cash < 1 || iconGpc.gameObject.activeSelf)
			return false;
		return true;
	}

	/// <summary>
	/// The check comes first, so cash is spent only when the coroutine will actually start.
	/// </summary>
	public void ClickGold3x () {
		if (IsEnabledGold3x()) {
			click.cash--;
			StartCoroutine(clickGold3xgo());
		}
	}

	public bool IsEnabledSpeed3x () {
		if (GameManager.Instance.treasureGoblin.IS_PLAYING)
			return false;
		if (click.cash < 1 || iconGps.gameObject.activeSelf)
			return false;
		return true;
	}

	public void SpeedGold3x () {
		if (IsEnabledSpeed3x()) {
			click.cash--;
			StartCoroutine(speedGold3xgo());
		}
	}

	/// <summary>
	/// Super items draw on cash_super but share the same icon, so a super and a normal per-click
	/// boost never overlap.
	/// </summary>
	public bool IsEnabledGold_super () {
		if (GameManager.Instance.treasureGoblin.IS_PLAYING)
			return false;
		if (click.cash_super < 1 || iconGpc.gameObject.activeSelf)
			return false;
		return true;
	}

	public void ClickGold_super () {
		if (IsEnabledGold_super()) {
			click.cash_super--;
			StartCoroutine(clickGold3xgo_super());
		}
	}
	public bool IsEnabledSpeed_super () {
		if (GameManager.Instance.treasureGoblin.IS_PLAYING)
			return false;
		if (click.cash_super < 1 || iconGps.gameObject.activeSelf)
			return false;
		return true;
	}

	public void SpeedGold_super () {
		if (IsEnabledSpeed_super()) {
			click.cash_super--;
			StartCoroutine(speedGold3xgo_super());
		}
	}

	/// <summary>
	/// UI entry points; ClickShowAd3_1 is the one routed to ShowAd4 (channel 4), and the two
	/// offerwalls pass no reward callback here.
	/// </summary>
	public void ClickShowAd1 () {
		ShowAd1();
	}
	public void ClickShowAd2 () {
		ShowAd2();
	}
	public void ClickShowAd3 () {
		ShowAd3();
	}
	public void ClickShowAd3_1 () {
		ShowAd4();
	}
	public void ClickShowAd4 () {
		GameManager.Instance.AdMgr.ShowAD_Igaworks_Offerwall();
	}
	public void ClickShowAd5 () {
		GameManager.Instance.AdMgr.ShowAD_Appang_OfferWall();
	}

	private void ShowAd1 () {
        GameManager.Instance.AdMgr.ShowAD_UnityAds(OnFinishedUnityAds);
	}

	private void ShowAd2 () {
        GameManager.Instance.AdMgr.ShowAD_Adcolony(OnV4VCResult);
	}

	/// <summary>
	/// No callback is passed: the reward for this channel arrives through the Vungle.onAdEndedEvent
	/// subscription made in OnEnable.
	/// </summary>
	private void ShowAd3 () {
        GameManager.Instance.AdMgr.ShowAD_Vungle();
	}

	private void ShowAd4 () {
        GameManager.Instance.AdMgr.ShowAD_Tapjoy(onTapjoyAdEndedEvent);
	}

	/// <summary>
	/// The cover is shown and the flag stored before the store page opens, so Start restores the
	/// cover on the next launch.
	/// </summary>
	public void Rate () {
		rateClose.SetActive(true);
		PlayerPrefs.SetInt("rating", 1);
		Application.OpenURL("market://details?id=" + "com.meldebex.BeggarKing");
	}

	public void FriendSoge () {
		// Half bonus: 1000 gold becomes 1500.
		click.totalGold += click.totalGold/2;
		friendClose.SetActive(true);
		PlayerPrefs.SetInt("friendSoge", 1);
	}

	/// <summary>
	/// The same pattern holds for each link reward: one cash_super, cover on, flag saved, then the
	/// page opens.
	/// </summary>
	public void OnClickLikeFacebook () {
		click.cash_super++;
		likeFacebookClose.SetActive(true);
		PlayerPrefs.SetInt("likeFacebook", 1);
		GoFacebook();
	}

	public void GoFacebook () {
		Application.OpenURL("https://www.facebook.com/meldebexgames/");
	}

	public void OnClickLinkSanta () {
		click.cash_super++;
		linkSantaClose.SetActive(true);
		PlayerPrefs.SetInt("linkSanta", 1);
		GoGameSanta();
	}

	public void OnClickLinkTickle () {
		click.cash_super++;
		linkTickleClose.SetActive(true);
		PlayerPrefs.SetInt("linkTickle", 1);
		GoGameTickle();
	}

	public void OnClickLinkKKB () {
		click.cash_super++;
		linkKKBClose.SetActive(true);
		PlayerPrefs.SetInt("linkKKB", 1);
		GoGameKKB();
	}

	public void GoGameSanta () {
		Application.OpenURL("market://details?id=com.meldebex.Santa");
	}

	public void GoGameTickle () {
		Application.OpenURL("market://details?id=com.meldebex.ticklewar");
	}

	public void GoGameKKB () {
		Application.OpenURL("market://details?id=com.meldebex.kongkongball");
	}
	/// <summary>
	/// Labels are rewritten every frame.
	/// </summary>
	void Update () {
		cashCount.text = click.cash + " 개";
		cashSuperCount.text = click.cash_super + " 개";
	}

	/// <summary>
	/// Started by name so that StopCoroutine with the same string in OnDisable can stop it. The
	/// event handler is removed on disable, so re-enabling does not add a second one.
	/// </summary>
	void OnEnable () {
		StartCoroutine("UpdateFunc");
		Vungle.onAdEndedEvent += onVungleAdEndedEvent;
	}
	void OnDisable () {
		StopCoroutine ("UpdateFunc");
		Vungle.onAdEndedEvent -= onVungleAdEndedEvent;
	}

	/// <summary>
	/// Polls all four channels once a second while the component is enabled.
	/// </summary>
	IEnumerator UpdateFunc () {
		while (true) {
			chkAdTimer(TimerCode.AD_1);
			chkAdTimer(TimerCode.AD_2);
			chkAdTimer(TimerCode.AD_3);
			chkAdTimer(TimerCode.AD_4);
			yield return new WaitForSeconds (1f);
		}
	}

	/// <summary>
	/// Each finished rewarded ad grants one cash, and then the matching channel's cooldown starts.
	/// </summary>
	void GetAdReward () {
		click.cash += 1;
	}

	void OnV4VCResult(){
		GetAdReward();
		StartAdCoolTimer(TimerCode.AD_2);
	}

	void OnFinishedUnityAds () {
		GetAdReward();
		StartAdCoolTimer(TimerCode.AD_1);
	}

	void onVungleAdEndedEvent() {
		GetAdReward();
		StartAdCoolTimer(TimerCode.AD_3);
	}

	void onTapjoyAdEndedEvent () {
		GetAdReward();
		StartAdCoolTimer(TimerCode.AD_4);
	}
}
