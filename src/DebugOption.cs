/*
 * Debug panel whose buttons change game state held by GameManager.Instance: gold, cash, the three
 * counters that SetDosaCost reads, the CoolTime_1 timer, item ownership arrays and pet ability
 * values in Config. The first six actions act only when DebugMode.IS_DEBUG_MODE is true; the
 * remaining five run unconditionally. Changes followed by SaveDosa or SaveItemData are persisted
 * through those calls; this class calls no save after the gold and cash changes.
 */
using UnityEngine;

public class DebugOption : MonoBehaviour {

	public void OpenWin () {
		this.gameObject.SetActive ( true );
	}

	public void OnClickClose() {
		this.gameObject.SetActive ( false );
	}

	public void OnClickMoney100zo() {
		if (GameManager.Instance.DebugMode.IS_DEBUG_MODE == true) {
			GameManager.Instance.click.totalGold = 100000000000000f;
		}
	}

	public void OnClickMoneyUp() {
		if (GameManager.Instance.DebugMode.IS_DEBUG_MODE == true) {
			// Doubles the current gold; zero stays zero.
			GameManager.Instance.click.totalGold *= 2;
		}
	}

	public void OnClickManaUp() {
		if (GameManager.Instance.DebugMode.IS_DEBUG_MODE == true) {
			GameManager.Instance.click.cash += 10;
		}
	}

	public void OnClickDosaReset() {
		if (GameManager.Instance.DebugMode.IS_DEBUG_MODE == true) {
			// Counts return to 1, which keeps Dosa.IsLocked false; SetDosaCost recomputes costs
			// from them before SaveDosa stores the result.
			GameManager.Instance.save.countDosa1 = 1;
			GameManager.Instance.save.countDosa2 = 1;
			GameManager.Instance.save.countDosa3 = 1;
			GameManager.Instance.save.SetDosaCost ();
			GameManager.Instance.save.SaveDosa ();
		}
	}

	public void OnClickDosaCooltimeReset() {
		if (GameManager.Instance.DebugMode.IS_DEBUG_MODE == true) {
			// Zeroing CoolTime_1 ends the cooldown that Dosa.IsCoolTimeSkill checks.
			TimerManager.Instance.SetTimer(TimerCode.CoolTime_1, 0);
		}
	}

	public void OnClickTreasureNoCooltime() {
		if (GameManager.Instance.DebugMode.IS_DEBUG_MODE == true) {
			GameManager.Instance.save.countTreasure = 1;
			GameManager.Instance.DebugMode.TreasureBeggarNoCoolTime = true;
			GameManager.Instance.treasureGoblin.StartTimer ();
		}
	}

	public void OnClickTreasureExpUp() {
		GameManager.Instance.save.tr_exp += 5000;
	}

	public void OnClickAllPet() {
		// Indices 0 to 5 cover six pets, matching the six ability values in OnClickPetMaxPower.
		GameManager.Instance.save.itemData_Pet[0] = 1;
		GameManager.Instance.save.itemData_Pet[1] = 1;
		GameManager.Instance.save.itemData_Pet[2] = 1;
		GameManager.Instance.save.itemData_Pet[3] = 1;
		GameManager.Instance.save.itemData_Pet[4] = 1;
		GameManager.Instance.save.itemData_Pet[5] = 1;
		GameManager.Instance.save.SaveItemData ();
	}

	public void OnClickAllDress() {
		// Indices 0 to 4, five entries.
		GameManager.Instance.save.itemData_Dress[0] = 1;
		GameManager.Instance.save.itemData_Dress[1] = 1;
		GameManager.Instance.save.itemData_Dress[2] = 1;
		GameManager.Instance.save.itemData_Dress[3] = 1;
		GameManager.Instance.save.itemData_Dress[4] = 1;
		GameManager.Instance.save.SaveItemData ();
	}

	public void OnClickPetMaxPower() {
		// Overwrites shared Config values for every later reader.
		Config.PET1_ABILITY_GPC = 9999f;
		Config.PET2_ABILITY_ASSET = 9999f;
		Config.PET3_ABILITY_CONNECT = 9999f;
		Config.PET4_ABILITY_GOLDEN_MANA = 9999f;
		Config.PET5_ABILITY_FAIL = 9999f;
		Config.PET6_ABILITY_RARE_ITEM = 9999f;
		GameManager.Instance.save.SaveItemData ();
	}

	public void OnClickAllCoupon() {
		// One entry per coupon up to RARE_ITEM_TOTAL_COUPON; the array must be at least that long.
		for (int i = 0; i < Config.RARE_ITEM_TOTAL_COUPON; i++) {
			GameManager.Instance.save.itemData_LvUpCoupon[i] = 100;
		}
		GameManager.Instance.save.SaveItemData ();
	}

}
