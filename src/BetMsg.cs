/*
 * Runs a three-can treasure pick popup in which the player picks one can and a weighted roll
 * decides its reward. The other two cans get filler items, or both become Fail 30% of the time.
 * OnClickCan locks in the choice and schedules OpenCan. OpenCan rolls the items and opens the cans
 * one after another by method name, always opening the chosen can last. EndOpenCan grants the
 * reward, updates the fail-jackpot counters in the save data and reveals the close button.
 */
using UnityEngine;
using UnityEngine.UI;

public class BetMsg : MonoBehaviour
{
	public Text titleMsg;
	public Text resultMsg;
	public Button goldCan1;
	public Button goldCan2;
	public Button goldCan3;
	public Button closeBtn;
	public GameObject resultImg1;
	public GameObject resultImg2;
	public GameObject resultImg3;
	public GameObject arrow1;
	public GameObject arrow2;
	public GameObject arrow3;
	public GameObject buffPet1;
	public GameObject buffPet2;
	public GameObject buffPet3;

	/// <summary>
	/// Holds 0 until a can is picked, then 1 to 3. OpenCan and EndOpenCan both branch on it.
	/// </summary>
	private int selectedCan;

	/// <summary>
	/// Prefab names shown in each can, written by OpenCan and compared by IsFailJackpot.
	/// </summary>
	private string openItem1;
	private string openItem2;
	private string openItem3;
	private int itemIdx;

	/// <summary>
	/// Method names passed to Invoke, so renaming OpenCan1 to OpenCan3 breaks these strings
	/// silently.
	/// </summary>
	private string orderCan1;
	private string orderCan2;
	private string orderCan3;

	private bool isRareItem;

	void Start()
	{
		closeBtn.gameObject.SetActive(false);
		arrow1.SetActive(false);
		arrow2.SetActive(false);
		arrow3.SetActive(false);

		selectedCan = 0;

		ChkBuffPet();

	}

	/// <summary>
	/// Shows at most one pet buff note, checked in the order golden mana, fail, rare. "P0" prints
	/// the fraction as a whole percent, so 0.1 becomes about 10%.
	/// </summary>
	void ChkBuffPet()
	{
		if(GameManager.Instance.save.GetGoldenManaBuffByPet() > 0)
		{
			buffPet1.SetActive(true);
			resultMsg.text = "펫의 효과로 인해 황금마나가 나올 확률이 \n" + GameManager.Instance.save.GetGoldenManaBuffByPet().ToString ("P0") + " 상승합니다";
		}
		else if(GameManager.Instance.save.GetFailBuffByPet() > 0)
		{
			buffPet2.SetActive(true);
			resultMsg.text = "펫의 효과로 인해 꽝잭팟이 나올 확률이 \n" + GameManager.Instance.save.GetFailBuffByPet().ToString ("P0") + " 상승합니다";
		}
		else if(GameManager.Instance.save.GetRareBuffByPet() > 0)
		{
			buffPet3.SetActive(true);
			resultMsg.text = "펫의 효과로 인해 레어템이 나올 확률이 \n" + GameManager.Instance.save.GetRareBuffByPet().ToString ("P0") + " 상승합니다";
		}
		else resultMsg.text = string.Empty;
	}

	public void OnClickCan(int idx)
	{
		// A nonzero value blocks further picks, so only the first click schedules OpenCan.
		if(selectedCan != 0) return;

		selectedCan = idx;

		if(idx == 1) 
		{
			goldCan1.GetComponent<Animator>().SetBool("isShake", true);

			goldCan2.GetComponent<Image>().color = Color.gray;
			goldCan3.GetComponent<Image>().color = Color.gray;
		}
		else if(idx == 2)
		{
			goldCan2.GetComponent<Animator>().SetBool("isShake", true);

			goldCan1.GetComponent<Image>().color = Color.gray;
			goldCan3.GetComponent<Image>().color = Color.gray;
		}
		else if(idx == 3)
		{
			goldCan3.GetComponent<Animator>().SetBool("isShake", true);

			goldCan1.GetComponent<Image>().color = Color.gray;
			goldCan2.GetComponent<Image>().color = Color.gray;
		}

		// The three-second delay lets the shake animation play before the roll.
		Invoke ("OpenCan", 3f);

		// Clears the buff note so the result text area is empty while the cans open.
		buffPet1.SetActive(false);
		buffPet2.SetActive(false);
		buffPet3.SetActive(false);
		resultMsg.text = string.Empty;
	}

	public void OnClickClose()
	{
		// Restarts the goblin timer before the popup is destroyed.
		GameManager.Instance.treasureGoblin.StartTimer();

		Destroy(this.gameObject);
	}

	/// <summary>
	/// Multiplies a probability band rather than adding to it, e.g. a 0.2 pet buff gives 1.2,
	/// widening that band by 20%.
	/// </summary>
	private float GetGoldenManaBuff()
	{
		return 1.0f + GameManager.Instance.save.GetGoldenManaBuffByPet();
	}

	private float GetFailBuff()
	{
		return 1.0f + GameManager.Instance.save.GetFailBuffByPet();
	}

	void OpenCan()
	{
		string openedItem = PrefebList.TgItem_Mana;
		itemIdx = BonusItem.MANA;

		isRareItem = false;

		// Cumulative thresholds carve [0,1] into consecutive bands. For example, rate1 0.01 plus a
		// golden-mana x5 band of 0.02 times 1.5 gives rate2 0.04, so a roll of 0.03 yields golden
		// mana x5.
		float rate1 = Config.GetFinalRareItemDrop();	//레어템
		float rate2 = rate1 + Config.TREASURE_GOBLIN_BONUS_GOLDMANA_X5 * GetGoldenManaBuff();
		float rate3 = rate2 + Config.TREASURE_GOBLIN_BONUS_MANA_X10;
		float rate4 = rate3 + Config.TREASURE_GOBLIN_BONUS_GOLDMANA * GetGoldenManaBuff();
		float rate5 = rate4 + Config.TREASURE_GOBLIN_BONUS_MANA_X5;
		float rate6 = rate5 + Config.TREASURE_GOBLIN_BONUS_MANA_X2;
		float rate7 = rate6 + Config.TREASURE_GOBLIN_BONUS_FAIL * GetFailBuff();
		float rate8 = rate7 + Config.TREASURE_GOBLIN_BONUS_COIN;
		
		// If the roll reaches or passes rate8, no branch matches and the defaults set above (plain
		// mana) are kept.
		float randValue = Random.Range(0.0f, 1.0f);

		if(randValue < rate1 )
		{
			isRareItem = true;
			itemIdx = RareItem.GetItemIdxAll();
			openedItem = RareItem.GetSeletedItem(itemIdx);
		}
		else
		{
			if(randValue < rate2 )
			{
				openedItem = PrefebList.TgItem_GoldManax5;
				itemIdx = BonusItem.GOLDMANAx5;
			}
			else if(randValue < rate3 )
			{
				openedItem = PrefebList.TgItem_Manax10;
				itemIdx = BonusItem.MANAx10;
			}
			else if(randValue < rate4 )
			{
				openedItem = PrefebList.TgItem_GoldMana;
				itemIdx = BonusItem.GOLDMANA;
			}
			else if(randValue < rate5 )
			{
				openedItem = PrefebList.TgItem_Manax5;
				itemIdx = BonusItem.MANAx5;
			}
			else if(randValue < rate6 )
			{
				openedItem = PrefebList.TgItem_Manax2;
				itemIdx = BonusItem.MANAx2;
			}
			else if(randValue < rate7 )
			{
				openedItem = PrefebList.TgItem_Fail;
				itemIdx = BonusItem.FAIL;
			}
			else if(randValue < rate8 )
			{
				openedItem = PrefebList.TgItem_Coin;
				itemIdx = BonusItem.COIN;
			}
		}

		string opened1, opened2;
		{
			// This roll is separate from the reward roll. A fail jackpot needs both this 30% hit
			// and a Fail reward in the chosen can.
			float rateFailJP = 0.3f;	//저주 잭팟 (꽝x3)
			if(Random.Range (0f, 1f) < rateFailJP)
			{
				opened1 = PrefebList.TgItem_Fail;
				opened2 = PrefebList.TgItem_Fail;
			}
			else
			{
				opened1 = GetRandBonusItemName();
				opened2 = GetRandBonusItemName();
			}
		}

		// The rolled reward goes into the chosen can and the filler into the other two. The order
		// strings put the chosen can in the 1.0-second slot so it opens last.
		if(selectedCan == 1) 
		{
			openItem1 = openedItem;
			openItem2 = opened1;
			openItem3 = opened2;

			orderCan1 = "OpenCan3";
			orderCan2 = "OpenCan2";
			orderCan3 = "OpenCan1";
		}
		else if(selectedCan == 2)
		{
			openItem2 = openedItem;
			openItem1 = opened1;
			openItem3 = opened2;

			orderCan1 = "OpenCan1";
			orderCan2 = "OpenCan3";
			orderCan3 = "OpenCan2";
		}
		else
		{
			openItem3 = openedItem;
			openItem1 = opened1;
			openItem2 = opened2;

			orderCan1 = "OpenCan1";
			orderCan2 = "OpenCan2";
			orderCan3 = "OpenCan3";
		}

		Invoke (orderCan1, 0f);
		Invoke (orderCan2, 0.5f);
		Invoke (orderCan3, 1.0f);

		// Runs after the last can opens at 1.0 seconds.
		Invoke ("EndOpenCan", 1.5f);
	}

	/// <summary>
	/// Hides the can button and lets ObjMgr show the item prefab named in openItem1 at resultImg1.
	/// </summary>
	void OpenCan1()
	{
		goldCan1.gameObject.SetActive(false);

		GameManager.Instance.ObjMgr.ShowMessage(openItem1, resultImg1);
	}

	void OpenCan2()
	{
		goldCan2.gameObject.SetActive(false);

		GameManager.Instance.ObjMgr.ShowMessage(openItem2, resultImg2);
	}

	void OpenCan3()
	{
		goldCan3.gameObject.SetActive(false);

		GameManager.Instance.ObjMgr.ShowMessage(openItem3, resultImg3);
	}

	void EndOpenCan()
	{
		// Breaks the combo streak before any branch, so the combo logic below only continues a run
		// of consecutive fail jackpots.
		if(!IsFailJackpot())
		{
			GameManager.Instance.save.failJackpotCombo = 0;
		}

		// These locals shadow the Text fields, which are reached through this at the end.
		string titleMsg;
		string resultMsg;

		if(isRareItem)
		{
			titleMsg = "와우!!! 레어아이템 획득!!!";
			resultMsg = RareItem.GetRareItem(itemIdx);
		}
		else if(itemIdx == BonusItem.MANA)
		{
			titleMsg = "축하합니다!";
			resultMsg = "마나를 얻었습니다!";
			GameManager.Instance.click.cash++;
		}
		else if(itemIdx == BonusItem.MANAx2)
		{
			titleMsg = "축하합니다!";
			resultMsg = "마나 2개를 얻었습니다!";
			GameManager.Instance.click.cash += 2;
		}
		else if(itemIdx == BonusItem.MANAx5)
		{
			titleMsg = "축하합니다!";
			resultMsg = "마나 5개를 얻었습니다!";
			GameManager.Instance.click.cash += 5;
		}
		else if(itemIdx == BonusItem.MANAx10)
		{
			titleMsg = "와우!!! 축하합니다!!!";
			resultMsg = "마나 10개를 얻었습니다!";
			GameManager.Instance.click.cash += 10;
		}
		else if(itemIdx == BonusItem.GOLDMANA)
		{
			titleMsg = "와우!!! 축하합니다!!!";
			resultMsg = "황금 마나를 얻었습니다!";
			GameManager.Instance.click.cash_super++;
		}
		else if(itemIdx == BonusItem.GOLDMANAx5)
		{
			titleMsg = "와우!!! 축하합니다!!!";
			resultMsg = "황금 마나 5개를 얻었습니다!";
			GameManager.Instance.click.cash_super += 5;
		}
		else if(itemIdx == BonusItem.COIN)
		{
			// The coin reward equals one to two minutes of current gold income, e.g. 100 per
			// second times 90 gives 9000.
			float goldOneSec = GameManager.Instance.treasureGoblin.gps.GetGoldPerSec();
			goldOneSec *= Random.Range(60f, 120f);

			titleMsg = "축하합니다!";
			resultMsg = CurrencyConverter.Instance.GetCurrencyIntoString(goldOneSec) + "원을 얻었습니다!";
			
			GameManager.Instance.click.totalGold += goldOneSec;
		}
		else if(IsFailJackpot())
		{
			// The lifetime count is saved right away, while the combo fields are only changed in
			// memory here.
			GameManager.Instance.save.failJackpot++;
			GameManager.Instance.save.SaveFailJackpot();

			// A combo of 1 or more means the previous popup was also a fail jackpot, so the streak
			// grows and may raise the stored maximum.
			if(GameManager.Instance.save.failJackpotCombo >= 1)
			{
				GameManager.Instance.save.failJackpotCombo++;

				if(GameManager.Instance.save.failJackpotComboMax < GameManager.Instance.save.failJackpotCombo)
				{
					GameManager.Instance.save.failJackpotComboMax = GameManager.Instance.save.failJackpotCombo;
				}

				titleMsg = "와우!!";
				resultMsg = "연속 잭팟이네요!!! 비록 꽝이지만 연속 스페셜 꽝!!!\n\n누적 꽝잭팟 횟수 = " + GameManager.Instance.save.failJackpot + "\n연속 꽝잭팟 횟수 = " +  GameManager.Instance.save.failJackpotCombo;
			}
			else
			{
				Debug.Log ("Fail Jackpot! = " + GameManager.Instance.save.failJackpot);
				GameManager.Instance.save.failJackpotCombo = 1;
				titleMsg = "와우..?";
				resultMsg = "잭팟이네요?! 비록 꽝이지만 스페셜 꽝이라구요?!\n\n누적 꽝잭팟 횟수 = " + GameManager.Instance.save.failJackpot + "\n연속 꽝잭팟 횟수 = " +  GameManager.Instance.save.failJackpotCombo;
			}
		}
		else
		{
			titleMsg = "이런!";
			resultMsg = "아쉽네요! 다음 기회를 노리세요!";
		}

		// The arrow marks the can the player picked.
		if(selectedCan == 1)
		{
			arrow1.SetActive(true);
		}
		else if(selectedCan == 2)
		{
			arrow2.SetActive(true);
		}
		else if(selectedCan == 3)
		{
			arrow3.SetActive(true);
		}

		this.titleMsg.text = titleMsg;
		this.resultMsg.text = resultMsg;

		// The close button appears only after the result is applied, so the popup cannot be closed
		// mid-reveal.
		closeBtn.gameObject.SetActive(true);
	}

	string GetRandBonusItemName()
	{
		// The integer overload excludes the upper bound, so this yields 1 to 7, each equally
		// likely. Filler never includes Fail.
		int rand = Random.Range(1, 8);

		switch(rand)
		{
		case 1: return	PrefebList.TgItem_Mana;
		case 2: return	PrefebList.TgItem_Manax2;
		case 3: return	PrefebList.TgItem_Manax5;
		case 4: return	PrefebList.TgItem_GoldMana;
		case 5: return	PrefebList.TgItem_GoldManax5;
		case 6: return	PrefebList.TgItem_Manax10;
		case 7: return	PrefebList.TgItem_Coin;
		}

		return	PrefebList.TgItem_Coin;
	}

	bool IsFailJackpot()
	{
		// True only when all three cans hold Fail.
		return openItem1 == PrefebList.TgItem_Fail && openItem2 == PrefebList.TgItem_Fail && openItem3 == PrefebList.TgItem_Fail;
	}
}
