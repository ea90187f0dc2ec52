/*
 * Holds game tuning values as public static fields, so any code can read or change them at
 * runtime, plus helpers that map indices to display strings and compute rates from the treasure
 * goblin level. GetTrBonusRate, GetFinalRareItemDrop and GetRareItemDropAdd read tr_level from
 * GameManager.Instance.save, so that singleton and its save must exist before they are called.
 * GetFinalRareItemDrop builds on GetRareItemDropAdd and then applies the pet buff from the save.
 */
using UnityEngine;

public class Config {
	public static int AD_COOLTIME_SECONDS = 30;

	public static bool IsJustStartUp = true;

	public static int ALBA_KAKSUNG_BUFF_1 = 5;
	public static int ALBA_KAKSUNG_BUFF_2 = 7;
	public static int ALBA_KAKSUNG_BUFF_3 = 10;
	public static int ALBA_KAKSUNG_BUFF_4 = 14;
	public static int ALBA_KAKSUNG_BUFF_5 = 19;
	public static int ALBA_KAKSUNG_BUFF_6 = 25;
	public static int ALBA_KAKSUNG_BUFF_7 = 40;
	public static int ALBA_KAKSUNG_BUFF_8 = 80;
	public static int ALBA_KAKSUNG_BUFF_9 = 200;
	public static int ALBA_KAKSUNG_BUFF_10 = 600;
	public static int ALBA_KAKSUNG_BUFF_11 = 1000;

	public static int ARTIFACT_BUFF_1 = 100;
	public static int ARTIFACT_BUFF_2 = 110;
	public static int ARTIFACT_BUFF_3 = 120;
	public static int ARTIFACT_BUFF_4 = 130;
	public static int ARTIFACT_BUFF_5 = 140;
	public static int ARTIFACT_BUFF_6 = 150;
	public static int ARTIFACT_BUFF_7 = 160;
	public static int ARTIFACT_BUFF_8 = 170;
	public static int ARTIFACT_BUFF_9 = 180;
	public static int ARTIFACT_BUFF_10 = 740;
	public static int ARTIFACT_BUFF_11 = 1000;

	public static int MNA_BUFF_1 = 100;
	public static int MNA_BUFF_2 = 100;
	public static int MNA_BUFF_3 = 100;
	public static int MNA_BUFF_4 = 100;
	public static int MNA_BUFF_5 = 100;
	public static int MNA_BUFF_6 = 200;
	public static int MNA_BUFF_7 = 300;

	/// <summary>
	/// City and ALBA11 costs are floats because values up to 1e+19 exceed int range; a float keeps
	/// only about seven significant digits.
	/// </summary>
	public static float CITY1_COST = 1e+15f;
	public static float CITY1_VALUE = 1e+10f;
	public static float CITY1_VALUE_LEVELUP = 1e+10f;

	public static float CITY2_COST = 5e+15f;
	public static float CITY2_VALUE = 2e+10f;
	public static float CITY2_VALUE_LEVELUP = 2e+10f;

	public static float CITY3_COST = 1e+16f;
	public static float CITY3_VALUE = 3e+10f;
	public static float CITY3_VALUE_LEVELUP = 3e+10f;

	public static float CITY4_COST = 5e+16f;
	public static float CITY4_VALUE = 4e+10f;
	public static float CITY4_VALUE_LEVELUP = 4e+10f;

	public static float CITY5_COST = 1e+17f;
	public static float CITY5_VALUE = 5e+10f;
	public static float CITY5_VALUE_LEVELUP = 5e+10f;

	public static float CITY6_COST = 1e+18f;
	public static float CITY6_VALUE = 6e+10f;
	public static float CITY6_VALUE_LEVELUP = 6e+10f;

	public static float CITY7_COST = 1e+19f;
	public static float CITY7_VALUE = 7e+10f;
	public static float CITY7_VALUE_LEVELUP = 7e+10f;

	public static float ALBA11_COST = 5e+10f;
	public static float ALBA11_VALUE = 5e+6f;
	public static float ALBA11_VALUE_LEVELUP = 5e+6f;

	public static float TREASURE_GOBLIN_BUY_COST = 1e+9f;
	public static int TREASURE_GOBLIN_COOLTIME_MIN_SECONDS = 60;
	public static int TREASURE_GOBLIN_COOLTIME_MAX_SECONDS = 120;
	public static float TREASURE_GOBLIN_DURATION_SECONDS = 5f;
	public static float TREASURE_GOBLIN_GPC_BUFF_RATE = 2f;
	public static float TREASURE_GOBLIN_GPS_BUFF_RATE = 0.01f;
	/// <summary>
	/// A percentage base; GetTrBonusRate adds tr_level to it and clamps the total at 100.
	/// </summary>
	public static int TREASURE_GOBLIN_ENDING_BONUS_RATE = 70;

	//bonus random box rate
	public static float TREASURE_GOBLIN_BONUS_GOLDMANA_X5 = 0.005f;
	public static float TREASURE_GOBLIN_BONUS_MANA_X10 = 0.01f;
	public static float TREASURE_GOBLIN_BONUS_GOLDMANA = 0.025f;
	public static float TREASURE_GOBLIN_BONUS_MANA_X5 = 0.03f;
	public static float TREASURE_GOBLIN_BONUS_MANA_X2 = 0.05f;
	public static float TREASURE_GOBLIN_BONUS_COIN = 0.42f;
	public static float TREASURE_GOBLIN_BONUS_FAIL = 0.2f;

	public static float DOSA_PROXY_BEGGAR_UNLOCK_COST = 2e+12f;

	/// <summary>
	/// GetAlbaName reads these by zero-based index; ALBA_NAME_12 is its fallback for any index
	/// outside 0 to 10.
	/// </summary>
	public static string ALBA_NAME_1 = "패셔니스타";
	public static string ALBA_NAME_2 = "화가";
	public static string ALBA_NAME_3 = "롹커";
	public static string ALBA_NAME_4 = "피아니스트";
	public static string ALBA_NAME_5 = "축구선수";
	public static string ALBA_NAME_6 = "과학자";
	public static string ALBA_NAME_7 = "의사";
	public static string ALBA_NAME_8 = "판사";
	public static string ALBA_NAME_9 = "왕";
	public static string ALBA_NAME_10 = "외계인";
	public static string ALBA_NAME_11 = "외계인 여자친구";
	public static string ALBA_NAME_12 = "-";

	public static int TREASURE_GOBLIN_EXP_1 = 10;

	public static float RARE_ITEM_DROP_RATE_BASE = 0.01f;
	public static float RARE_ITEM_DROP_RATE_MAX = 0.1f;
	public static float RARE_ITEM_DROP_RATE_ADD_INIT = 0.01f;
	/// <summary>
	/// Raised to the power of the levels past 30 in GetRareItemDropAdd.
	/// </summary>
	public static float RARE_ITEM_DROP_RATE_ADD_MULIPLY_RATE = 1.06f;
	/// <summary>
	/// Shared by two formulas: GetTrExpLvUp subtracts it from the level, and GetRareItemDropAdd
	/// adds 10 to it to get its starting level of 30.
	/// </summary>
	public static int RARE_ITEM_DROP_RATE_ADD_SECTION = 20;
	/// <summary>
	/// Used as the exponent in GetTrExpLvUp, not as an additive offset.
	/// </summary>
	public static float RARE_ITEM_DROP_RATE_ADD_OFFSET = 1.02f;
	/// <summary>
	/// These three coupon rates sum to 1.0.
	/// </summary>
	public static float RARE_ITEM_COUPON_1UP = 0.7f;
	public static float RARE_ITEM_COUPON_5UP = 0.2f;
	public static float RARE_ITEM_COUPON_10UP = 0.1f;

	/// <summary>
	/// The dress, room and pet totals match the case counts in GetItemName (0–4, 0–10, 0–5).
	/// </summary>
	public static int RARE_ITEM_TOTAL_COUPON = 33;
	public static int RARE_ITEM_TOTAL_DRESS = 5;
	public static int RARE_ITEM_TOTAL_ROOM = 11;
	public static int RARE_ITEM_TOTAL_PET = 6;

	/// <summary>
	/// GetPetDesc reads these in order for pet indices 0 to 5.
	/// </summary>
	public static float PET1_ABILITY_GPC = 0.2f;
	public static float PET2_ABILITY_ASSET = 0.2f;
	public static float PET3_ABILITY_CONNECT = 0.5f;
	public static float PET4_ABILITY_GOLDEN_MANA = 0.2f;
	public static float PET5_ABILITY_FAIL = 0.2f;
	public static float PET6_ABILITY_RARE_ITEM = 0.2f;

	/// <summary>
	/// Returns a 0–1 fraction, for example tr_level 12 gives 70 + 12 = 82, which becomes 0.82; from
	/// tr_level 30 upward the clamp holds it at 1.0.
	/// </summary>
	public static float GetTrBonusRate() {
		int result = TREASURE_GOBLIN_ENDING_BONUS_RATE + GameManager.Instance.save.tr_level;
		if (result > 100) {
			result = 100;
		}
		return result / 100f;
	}

	public static string GetAlbaName(int idx) {
		if (idx == 0) {
			return ALBA_NAME_1;
		} else if (idx == 1) {
			return ALBA_NAME_2;
		} else if (idx == 2) {
			return ALBA_NAME_3;
		} else if (idx == 3) {
			return ALBA_NAME_4;
		} else if (idx == 4) {
			return ALBA_NAME_5;
		} else if (idx == 5) {
			return ALBA_NAME_6;
		} else if (idx == 6) {
			return ALBA_NAME_7;
		} else if (idx == 7) {
			return ALBA_NAME_8;
		} else if (idx == 8) {
			return ALBA_NAME_9;
		} else if (idx == 9) {
			return ALBA_NAME_10;
		} else if (idx == 10) {
			return ALBA_NAME_11;
		} else {
			return ALBA_NAME_12;
		}
	}

	/// <summary>
	/// Type 0 is dress, 1 is room and 2 is pet. An unknown slot gives "?" for dress and room, but
	/// an unknown pet slot or an unknown type returns the empty string.
	/// </summary>
	public static string GetItemName(int type, int slotIdx) {
		string ret = string.Empty;
		if (type == 0) {
			// items - dress
			switch (slotIdx) {
			case 0:	ret = "댄서복"; break;
			case 1:	ret = "간디복"; break;
			case 2:	ret = "마법사복"; break;
			case 3:	ret = "황금메리야스"; break;
			case 4:	ret = "티셔츠"; break;
			default: ret = "?"; break;
			}
		} else if (type == 1) {
			// items - room
			switch (slotIdx) {
			// * 꾸미기순 기준. 수정시 INDEX 수정필요
			case 0: ret = "해변"; break;
			case 1: ret = "절벽"; break;
			case 2: ret = "빙판"; break;
			case 3: ret = "메마른 땅"; break;
			case 4: ret = "풀밭"; break;
			case 5: ret = "화성"; break;
			case 6: ret = "모래사장"; break;
			case 7: ret = "지붕"; break;
			case 8: ret = "남극"; break;
			case 9: ret = "광장2"; break;
			case 10: ret = "동굴"; break;
			default: ret = "?"; break;
			}
		} else if (type == 2) {
			// items - pet
			switch (slotIdx) {
			case 0: ret = "부지런한 강아지"; break;
			case 1: ret = "행운의 고양이"; break;
			case 2: ret = "똘똘한 햄스터"; break;
			case 3: ret = "행운의 거북이"; break;
			case 4: ret = "까칠한 앵무새"; break;
			case 5: ret = "특별한 고릴라"; break;
			}
		}
		return ret;
	}

	/// <summary>
	/// "P0" formats the rate as a whole percentage in the current culture's style, so 0.2 shows as
	/// 20 percent and 0.5 as 50 percent.
	/// </summary>
	public static string GetPetDesc(int petIdx) {
		string ret = ""	;

		switch (petIdx) {
		case 0: ret = "클릭당 골드 획득 " +  PET1_ABILITY_GPC.ToString("P0") + " 상승"; break;
		case 1: ret = "보유자산 증가율 " +  PET2_ABILITY_ASSET.ToString("P0") + " 상승"; break;
		case 2: ret = "비접속보상 " +  PET3_ABILITY_CONNECT.ToString("P0") + " 상승"; break;
		case 3: ret = "황금마나 드랍률 " +  PET4_ABILITY_GOLDEN_MANA.ToString("P0") + " 상승"; break;
		case 4: ret = "꽝잭팟 확률 " +  PET5_ABILITY_FAIL.ToString("P0") + " 상승"; break;
		case 5: ret = "레어템 드랍률 " +  PET6_ABILITY_RARE_ITEM.ToString("P0") + " 상승"; break;
		default: ret = "?"; break;
		}

		return ret;
	}

	/// <summary>
	/// Levels up to 30 return the flat 10. Above 30 the result is (pLv − 20)^1.02, truncated: pLv
	/// 31 gives 11^1.02 ≈ 11.5, which becomes 11, and pLv 50 gives 30^1.02 ≈ 32.1, which becomes
	/// 32.
	/// </summary>
	public static int GetTrExpLvUp(int pLv) {
		if (pLv > 30) {
			return (int)Mathf.Pow (pLv - RARE_ITEM_DROP_RATE_ADD_SECTION, RARE_ITEM_DROP_RATE_ADD_OFFSET);
		} else {
			// 초기값
			return TREASURE_GOBLIN_EXP_1;
		}
	}

	public static float GetFinalRareItemDrop() {
		// Rare drops stay off entirely until tr_level reaches 2.
		if (GameManager.Instance.save.tr_level < 2) {
			return 0f;
		} else {
			
			// Before the pet buff the rate ranges from 0.01 up to 0.01 + 1 × 0.1 = 0.11, because
			// GetRareItemDropAdd is capped at 1.
			float ret = RARE_ITEM_DROP_RATE_BASE;

			// add
			ret += GetRareItemDropAdd() * RARE_ITEM_DROP_RATE_MAX;

			// The pet buff is applied as a multiplier (1 + buff), so a buff of 0.2 raises 0.01 to
			// 0.012.
			ret *= (1f + GameManager.Instance.save.GetRareBuffByPet());
			return ret;
		}
	}

	public static float GetRareItemDropAdd() {
		float ret = 0f;
		// Nothing is added below level 30. Level 30 gives 0.01 × 1.06^0 = 0.01, and level 40 gives
		// 0.01 × 1.06^10 ≈ 0.0179.
		if (GameManager.Instance.save.tr_level >= (RARE_ITEM_DROP_RATE_ADD_SECTION + 10)) {
			int diflv = GameManager.Instance.save.tr_level - (RARE_ITEM_DROP_RATE_ADD_SECTION + 10);
			ret += RARE_ITEM_DROP_RATE_ADD_INIT * Mathf.Pow (RARE_ITEM_DROP_RATE_ADD_MULIPLY_RATE, diflv);
		}

		// 1.06^80 ≈ 106, so from tr_level 110 onward the raw value passes 1 and is clamped here.
		if (ret > 1f) {
			ret = 1f;
		}
		return ret;
	}
}
