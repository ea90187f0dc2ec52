/*
 * Runs the part-time worker shop, whose costs, per-second income, levels and level-up methods are
 * held on the Save component. While the object is enabled, a coroutine redraws each row's cost,
 * income, level and affordability tint every half second. The same pass hides the lock over a
 * worker once the worker before it reaches level 10. The PurchasedItem methods spend
 * click.totalGold, level the worker up through save, show alba20Msg when the new level equals
 * Save.KAKSUNG_LEVEL, and redraw at once. Start fills in the lock captions, and Update calls
 * save.SaveAlba every frame.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ItemManager : MonoBehaviour {

	/// <summary>
	/// itemInfoN shows worker N's cost and per-second income; nowInfoN shows its name and level.
	/// </summary>
	public Text itemInfo1;
	public Text nowInfo1;
	public Text itemInfo2;
	public Text nowInfo2;
	public Text itemInfo3;
	public Text nowInfo3;
	public Text itemInfo4;
	public Text nowInfo4;
	public Text itemInfo5;
	public Text nowInfo5;
	public Text itemInfo6;
	public Text nowInfo6;
	public Text itemInfo7;
	public Text nowInfo7;
	public Text itemInfo8;
	public Text nowInfo8;
	public Text itemInfo9;
	public Text nowInfo9;
	public Text itemInfo10;
	public Text nowInfo10;
	public Text itemInfo11;
	public Text nowInfo11;
	public Text itemInfo12;
	public Text nowInfo12;

	/// <summary>
	/// click.totalGold is the balance that every affordability check reads and every purchase
	/// subtracts from; save owns costs, income, levels and the level-up methods.
	/// </summary>
	public Click click;
	public Card card;
	public Save save;
	public Alba20 alba20;

	public Color standard;
	public Color affordable;

	/// <summary>
	/// Each CaBuy object is switched on after any successful purchase of the matching worker, and
	/// nothing here switches it off.
	/// </summary>
	public GameObject alba1CaBuy;
	public GameObject alba2CaBuy;
	public GameObject alba3CaBuy;
	public GameObject alba4CaBuy;
	public GameObject alba5CaBuy;
	public GameObject alba6CaBuy;
	public GameObject alba7CaBuy;
	public GameObject alba8CaBuy;
	public GameObject alba9CaBuy;
	public GameObject alba10CaBuy;
	public GameObject alba11CaBuy;
	public GameObject alba12CaBuy;

	/// <summary>
	/// Objects whose Image gets the affordable or standard tint for the matching worker row.
	/// </summary>
	public GameObject alba1Color;
	public GameObject alba2Color;
	public GameObject alba3Color;
	public GameObject alba4Color;
	public GameObject alba5Color;
	public GameObject alba6Color;
	public GameObject alba7Color;
	public GameObject alba8Color;
	public GameObject alba9Color;
	public GameObject alba10Color;
	public GameObject alba11Color;
	public GameObject alba12Color;

	/// <summary>
	/// Locks in chain order: pictureLock covers worker 2 and depends on worker 1, rockerLock covers
	/// worker 3 and depends on worker 2, and so on; each caption names the previous worker as the
	/// condition.
	/// </summary>
	public GameObject pictureLock;
	public GameObject rockerLock;
	public GameObject pianistLock;
	public GameObject soccerLock;
	public GameObject scientistLock;
	public GameObject doctorLock;
	public GameObject judgeLock;
	public GameObject kingLock;
	public GameObject alienLock;
	public GameObject alienGirlFriendLock;
	public GameObject alba12Lock;

	/// <summary>
	/// Shown when a purchase lifts a worker's level to exactly Save.KAKSUNG_LEVEL.
	/// </summary>
	public Alba20Msg alba20Msg;

	/// <summary>
	/// Captions are written only on locks that are active when Start runs, so a lock that is
	/// already hidden keeps its scene text. Each caption is the next worker's Config.ALBA_NAME_
	/// constant plus " 알바 잠김", with the previous worker's name and " 10레벨" as the condition line.
	/// </summary>
	void Start () {
		if(pictureLock.activeSelf)	pictureLock.GetComponentInChildren<Text>().text = Config.ALBA_NAME_2 + " 알바 잠김\n(조건: " + Config.ALBA_NAME_1 + " 10레벨)";
		if(rockerLock.activeSelf)	rockerLock.GetComponentInChildren<Text>().text = Config.ALBA_NAME_3 + " 알바 잠김\n(조건: " + Config.ALBA_NAME_2 + " 10레벨)";
		if(pianistLock.activeSelf)	pianistLock.GetComponentInChildren<Text>().text = Config.ALBA_NAME_4 + " 알바 잠김\n(조건: " + Config.ALBA_NAME_3 + " 10레벨)";
		if(soccerLock.activeSelf)	soccerLock.GetComponentInChildren<Text>().text = Config.ALBA_NAME_5 + " 알바 잠김\n(조건: " + Config.ALBA_NAME_4 + " 10레벨)";
		if(scientistLock.activeSelf)	scientistLock.GetComponentInChildren<Text>().text = Config.ALBA_NAME_6 + " 알바 잠김\n(조건: " + Config.ALBA_NAME_5 + " 10레벨)";
		if(doctorLock.activeSelf)	doctorLock.GetComponentInChildren<Text>().text = Config.ALBA_NAME_7 + " 알바 잠김\n(조건: " + Config.ALBA_NAME_6 + " 10레벨)";
		if(judgeLock.activeSelf)	judgeLock.GetComponentInChildren<Text>().text = Config.ALBA_NAME_8 + " 알바 잠김\n(조건: " + Config.ALBA_NAME_7 + " 10레벨)";
		if(kingLock.activeSelf)	kingLock.GetComponentInChildren<Text>().text = Config.ALBA_NAME_9 + " 알바 잠김\n(조건: " + Config.ALBA_NAME_8 + " 10레벨)";
		if(alienLock.activeSelf)	alienLock.GetComponentInChildren<Text>().text = Config.ALBA_NAME_10 + " 알바 잠김\n(조건: " + Config.ALBA_NAME_9 + " 10레벨)";
		if(alienGirlFriendLock.activeSelf)	alienGirlFriendLock.GetComponentInChildren<Text>().text = Config.ALBA_NAME_11 + " 알바 잠김\n(조건: " + Config.ALBA_NAME_10 + " 10레벨)";
		if(alba12Lock.activeSelf)	alba12Lock.GetComponentInChildren<Text>().text = Config.ALBA_NAME_12 + " 알바 잠김\n(조건: " + Config.ALBA_NAME_11 + " 10레벨)";
	}
	
	/// <summary>
	/// Calls UpdateScreen at once and then every 0.5 seconds until disabled, so a tint can lag a
	/// gold change by up to half a second.
	/// </summary>
	IEnumerator UpdateFunc()
	{
		while(true)
		{
			UpdateScreen();
			yield return new WaitForSeconds(0.5f);
		}
		
	}
	void OnEnable(){	//오브젝트가 활성화 되면 호출됨.
		Debug.Log("OnEnable");
		// Started by name because StopCoroutine(string) in OnDisable only stops coroutines started
		// through the string overload.
		StartCoroutine("UpdateFunc");
	}
	void OnDisable(){	//오브젝트가 비활성화 되면 호출됨.
		Debug.Log("OnDisable");
		StopCoroutine("UpdateFunc");
	}
	/// <summary>
	/// Refreshes locks first, then each worker row; the purchase methods also call it directly so a
	/// row doesn't wait for the next half-second tick.
	/// </summary>
	void UpdateScreen () {
		// 이전 알바 10레벨이면 잠금 해제
		pictureLock.SetActive(save.count1 < 10);
		rockerLock.SetActive(save.count2 < 10);
		pianistLock.SetActive(save.count3 < 10);
		soccerLock.SetActive(save.count4 < 10);
		scientistLock.SetActive(save.count5 < 10);
		doctorLock.SetActive(save.count6 < 10);
		judgeLock.SetActive(save.count7 < 10);
		kingLock.SetActive(save.count8 < 10);
		alienLock.SetActive(save.count9 < 10);
		alienGirlFriendLock.SetActive(save.count10 < 10);
		// Cost and income share one label across two lines: cost 2500 and tickValue 40 give "비용:
		// 2,500" over "40/초" where the culture groups with commas.
		itemInfo1.text = "비용: " + save.cost1.ToString("#,##0") + "\n" + save.tickValue1.ToString("#,##0") + "/초";
		nowInfo1.text = Config.ALBA_NAME_1 + " Lv" + save.count1;
		// >= counts an exact balance as affordable, so gold 300 against cost 300 gets the
		// affordable tint.
		if(click.totalGold >= save.cost1)
		{
			alba1Color.GetComponent<Image>().color = affordable;
		}
		else
		{
			alba1Color.GetComponent<Image>().color = standard;
		}
		itemInfo2.text = "비용: " + save.cost2.ToString("#,##0") + "\n" + save.tickValue2.ToString("#,##0") + "/초";
		nowInfo2.text = Config.ALBA_NAME_2 + " Lv" + save.count2;
		if(click.totalGold >= save.cost2)
		{
			alba2Color.GetComponent<Image>().color = affordable;
		}
		else
		{
			alba2Color.GetComponent<Image>().color = standard;
		}
		itemInfo3.text = "비용: " + save.cost3.ToString("#,##0") + "\n" + save.tickValue3.ToString("#,##0") + "/초";
		nowInfo3.text = Config.ALBA_NAME_3 + " Lv" + save.count3;
		if(click.totalGold >= save.cost3)
		{
			alba3Color.GetComponent<Image>().color = affordable;
		}
		else
		{
			alba3Color.GetComponent<Image>().color = standard;
		}
		itemInfo4.text = "비용: " + save.cost4.ToString("#,##0") + "\n" + save.tickValue4.ToString("#,##0") + "/초";
		nowInfo4.text = Config.ALBA_NAME_4 + " Lv" + save.count4;
		if(click.totalGold >= save.cost4)
		{
			alba4Color.GetComponent<Image>().color = affordable;
		}
		else
		{
			alba4Color.GetComponent<Image>().color = standard;
		}
		itemInfo5.text = "비용: " + save.cost5.ToString("#,##0") + "\n" + save.tickValue5.ToString("#,##0") + "/초";
		nowInfo5.text = Config.ALBA_NAME_5 + " Lv" + save.count5;
		if(click.totalGold >= save.cost5)
		{
			alba5Color.GetComponent<Image>().color = affordable;
		}
		else
		{
			alba5Color.GetComponent<Image>().color = standard;
		}
		itemInfo6.text = "비용: " + save.cost6.ToString("#,##0") + "\n" + save.tickValue6.ToString("#,##0") + "/초";
		nowInfo6.text = Config.ALBA_NAME_6 + " Lv" + save.count6;
		if(click.totalGold >= save.cost6)
		{
			alba6Color.GetComponent<Image>().color = affordable;
		}
		else
		{
			alba6Color.GetComponent<Image>().color = standard;
		}
		itemInfo7.text = "비용: " + save.cost7.ToString("#,##0") + "\n" + save.tickValue7.ToString("#,##0") + "/초";
		nowInfo7.text = Config.ALBA_NAME_7 + " Lv" + save.count7;
		if(click.totalGold >= save.cost7)
		{
			alba7Color.GetComponent<Image>().color = affordable;
		}
		else
		{
			alba7Color.GetComponent<Image>().color = standard;
		}
		itemInfo8.text = "비용: " + save.cost8.ToString("#,##0") + "\n" + save.tickValue8.ToString("#,##0") + "/초";
		nowInfo8.text = Config.ALBA_NAME_8 + " Lv" + save.count8;
		if(click.totalGold >= save.cost8)
		{
			alba8Color.GetComponent<Image>().color = affordable;
		}
		else
		{
			alba8Color.GetComponent<Image>().color = standard;
		}
		itemInfo9.text = "비용: " + save.cost9.ToString("#,##0") + "\n" + save.tickValue9.ToString("#,##0") + "/초";
		nowInfo9.text = Config.ALBA_NAME_9 + " Lv" + save.count9;
		if(click.totalGold >= save.cost9)
		{
			alba9Color.GetComponent<Image>().color = affordable;
		}
		else
		{
			alba9Color.GetComponent<Image>().color = standard;
		}
		itemInfo10.text = "비용: " + save.cost10.ToString("#,##0") + "\n" + save.tickValue10.ToString("#,##0") + "/초";
		nowInfo10.text = Config.ALBA_NAME_10 + " Lv" + save.count10;
		if(click.totalGold >= save.cost10)
		{
			alba10Color.GetComponent<Image>().color = affordable;
		}
		else
		{
			alba10Color.GetComponent<Image>().color = standard;
		}
		itemInfo11.text = "비용: " + save.cost11.ToString("#,##0") + "\n" + save.tickValue11.ToString("#,##0") + "/초";
		nowInfo11.text = Config.ALBA_NAME_11 + " Lv" + save.count11;
		if(click.totalGold >= save.cost11)
		{
			alba11Color.GetComponent<Image>().color = affordable;
		}
		else
		{
			alba11Color.GetComponent<Image>().color = standard;
		}
	}

	void Update () {
		// Calls save.SaveAlba on every frame while enabled; the purchase methods make no save call
		// of their own.
		save.SaveAlba ();

	}

	//구매
	public void PurchasedItem1()
	{
		// The cost is deducted before save.AlbaLvUp1 runs, so the player pays the price shown for
		// the current level.
		if(click.totalGold >= save.cost1)
		{
			click.totalGold -= save.cost1;
			save.AlbaLvUp1();
			// The check is exact equality, so the message fires once, on the purchase that reaches
			// Save.KAKSUNG_LEVEL, and not on later ones.
			if(save.count1 == Save.KAKSUNG_LEVEL)	alba20Msg.Show(); // 각성
			alba1CaBuy.SetActive(true);
		}
		// Redraws even when the purchase was refused, so the text and tint match the balance
		// immediately.
		UpdateScreen();
	}
	/// <summary>
	/// PurchasedItem2 to PurchasedItem10 repeat PurchasedItem1 with their own cost, level-up
	/// method, count and CaBuy object.
	/// </summary>
	public void PurchasedItem2()
	{
		if(click.totalGold >= save.cost2)
		{
			click.totalGold -= save.cost2;
			save.AlbaLvUp2();
			if(save.count2 == Save.KAKSUNG_LEVEL)	alba20Msg.Show(); // 각성
			alba2CaBuy.SetActive(true);
		}
		UpdateScreen();
	}
	public void PurchasedItem3()
	{
		if(click.totalGold >= save.cost3)
		{
			click.totalGold -= save.cost3;
			save.AlbaLvUp3();
			if(save.count3 == Save.KAKSUNG_LEVEL)	alba20Msg.Show(); // 각성
			alba3CaBuy.SetActive(true);
		}
		UpdateScreen();
	}
	public void PurchasedItem4()
	{
		if(click.totalGold >= save.cost4)
		{
			click.totalGold -= save.cost4;
			save.AlbaLvUp4();
			if(save.count4 == Save.KAKSUNG_LEVEL)	alba20Msg.Show(); // 각성
			alba4CaBuy.SetActive(true);
		}
		UpdateScreen();
	}
	public void PurchasedItem5()
	{
		if(click.totalGold >= save.cost5)
		{
			click.totalGold -= save.cost5;
			save.AlbaLvUp5();
			if(save.count5 == Save.KAKSUNG_LEVEL)	alba20Msg.Show(); // 각성
			alba5CaBuy.SetActive(true);
		}
		UpdateScreen();
	}
	public void PurchasedItem6()
	{
		if(click.totalGold >= save.cost6)
		{
			click.totalGold -= save.cost6;
			save.AlbaLvUp6();
			if(save.count6 == Save.KAKSUNG_LEVEL)	alba20Msg.Show(); // 각성
			alba6CaBuy.SetActive(true);
		}
		UpdateScreen();
	}
	public void PurchasedItem7()
	{
		if(click.totalGold >= save.cost7)
		{
			click.totalGold -= save.cost7;
			save.AlbaLvUp7();
			if(save.count7 == Save.KAKSUNG_LEVEL)	alba20Msg.Show(); // 각성
			alba7CaBuy.SetActive(true);
		}
		UpdateScreen();
	}
	public void PurchasedItem8()
	{
		if(click.totalGold >= save.cost8)
		{
			click.totalGold -= save.cost8;
			save.AlbaLvUp8();
			if(save.count8 == Save.KAKSUNG_LEVEL)	alba20Msg.Show(); // 각성
			alba8CaBuy.SetActive(true);
		}
		UpdateScreen();
	}
	public void PurchasedItem9()
	{
		if(click.totalGold >= save.cost9)
		{
			click.totalGold -= save.cost9;
			save.AlbaLvUp9();
			if(save.count9 == Save.KAKSUNG_LEVEL)	alba20Msg.Show(); // 각성
			alba9CaBuy.SetActive(true);
		}
		UpdateScreen();
	}
	public void PurchasedItem10()
	{
		if(click.totalGold >= save.cost10)
		{
			click.totalGold -= save.cost10;
			save.AlbaLvUp10();
			if(save.count10 == Save.KAKSUNG_LEVEL)	alba20Msg.Show(); // 각성
			alba10CaBuy.SetActive(true);
		}
		UpdateScreen();
	}
	public void PurchasedItem11()
	{
		if(click.totalGold >= save.cost11)
		{
			click.totalGold -= save.cost11;
			save.AlbaLvUp11();
			if(save.count11 == Save.KAKSUNG_LEVEL)	alba20Msg.Show(); // 각성
			alba11CaBuy.SetActive(true);
		}
		// Only worker 11 also calls save.SetAlbaCost, and it does so whether or not the purchase
		// succeeded, before UpdateScreen reads the costs.
		save.SetAlbaCost();

		UpdateScreen();
	}
	public void PurchasedItem12()
	{
	}
}
