/*
 * Holds the player's whole progress as public fields, which other components read and change
 * directly. Awake fills every field from PlayerPrefs, using defaults that describe a new game, and
 * then writes everything straight back so each key exists from the first run. Prices and incomes
 * follow from levels in two ways: albas 1 to 10 multiply their stored cost and add to their stored
 * income at each level-up, while alba 11, cities and dosa are recomputed from the level alone.
 * Callers change fields and then call the matching Save method, and each of these returns without
 * writing while pause is set. Item counts are kept as int arrays and stored as '|'-joined strings.
 */
using UnityEngine;

/*
 * 플레이어의 진행 상황을 들고 있고 PlayerPrefs에 저장한다.
 * 키 이름과 종류(Int, Float, String)는 SaveToSlot, SaveToCloud, AllDelete와 같다.
 */
public class Save : MonoBehaviour
{
	// 알바 1~10의 기본 비용과 레벨당 수입 (알바 11은 Config)
	static float[] ALBA_COST = { 10f, 100f, 1000f, 1e+4f, 1e+5f, 1e+6f, 1e+7f, 1e+8f, 1e+9f, 1e+10f };
	/// <summary>
	/// Income added to an alba's tickValue at each level-up, in the same order as ALBA_COST; for
	/// example, the third alba gains 25 per level.
	/// </summary>
	static int[] ALBA_VALUE_LEVELUP = { 1, 5, 25, 120, 600, 3000, 15000, 70000, 300000, 1200000 };
	/// <summary>
	/// Albas 1 to 10 multiply their current cost by this factor at each level-up, so alba 1 goes
	/// from 10 to 11 and then to 12.1.
	/// </summary>
	static float ALBA_COST_RATE = 1.1f;
	/// <summary>
	/// City prices are recomputed as base × 1.1^level in SetCity; for example, level 2 costs 1.21 ×
	/// base.
	/// </summary>
	static float CITY_COST_RATE = 1.1f;

	// 건물, 그림, 기업 가격
	static float[] BUILDING_COST = { 1e+6f, 5e+6f, 2e+7f, 1e+8f, 5e+8f, 2e+9f, 1e+10f };
	/// <summary>
	/// Like BUILDING_COST, these arrays only give the price used when the coster key is missing;
	/// after that the stored price is read back, and nothing in this class changes it.
	/// </summary>
	static float[] PICTURE_COST = { 1e+5f, 5e+5f, 2e+6f, 1e+7f, 1e+9f, 1e+10f, 1e+11f };
	static float[] MNA_COST = { 1e+11f, 5e+11f, 1e+12f, 5e+12f, 1e+13f, 5e+13f, 1e+14f };

	/// <summary>
	/// The alba level at which IsAlbaKaksung becomes true. It is a mutable static, so changing it
	/// affects every instance.
	/// </summary>
	public static int KAKSUNG_LEVEL = 20;

	/// <summary>
	/// SavePet, SaveOtjang, SaveBG and the skill bar setters still update their field before they
	/// check this flag.
	/// </summary>
	[HideInInspector] public bool pause; // 켜져 있으면 아무것도 저장하지 않는다 (슬롯 불러오기, 모두 지우기)

	// 알바
	[HideInInspector] public int count1, count2, count3, count4, count5, count6, count7, count8, count9, count10, count11;
	/// <summary>
	/// cost1 to cost10 are loaded and saved, but cost11 is never stored: SetAlbaCost rebuilds it
	/// from count11.
	/// </summary>
	[HideInInspector] public float cost1, cost2, cost3, cost4, cost5, cost6, cost7, cost8, cost9, cost10, cost11;
	/// <summary>
	/// These are running totals that are stored as they are. tickValue11 is not among them because
	/// it is recomputed from count11.
	/// </summary>
	[HideInInspector] public int tickValue1, tickValue2, tickValue3, tickValue4, tickValue5, tickValue6, tickValue7, tickValue8, tickValue9, tickValue10;
	[HideInInspector] public float tickValue11;
	[HideInInspector] public int count20alba1, count20alba2, count20alba3, count20alba4, count20alba5, count20alba6, count20alba7, count20alba8, count20alba9, count20alba10, count20alba11;

	// CEO
	[HideInInspector] public int ceocount;
	[HideInInspector] public float ceocost;
	/// <summary>
	/// Reads back as 1 on a new game.
	/// </summary>
	[HideInInspector] public int clickPower;

	// 건물, 그림, 기업
	[HideInInspector] public int counter1, counter2, counter3, counter4, counter5, counter6, counter7;
	[HideInInspector] public float coster1, coster2, coster3, coster4, coster5, coster6, coster7;
	[HideInInspector] public int counterp1, counterp2, counterp3, counterp4, counterp5, counterp6, counterp7;
	[HideInInspector] public float costerp1, costerp2, costerp3, costerp4, costerp5, costerp6, costerp7;
	[HideInInspector] public int counterM1, counterM2, counterM3, counterM4, counterM5, counterM6, counterM7;
	[HideInInspector] public float costerM1, costerM2, costerM3, costerM4, costerM5, costerM6, costerM7;

	// 도시
	[HideInInspector] public int countCity1, countCity2, countCity3, countCity4, countCity5, countCity6, countCity7;
	/// <summary>
	/// City costs and incomes are never stored: SetCityCost derives them from the countCity levels
	/// after a load.
	/// </summary>
	[HideInInspector] public float costCity1, costCity2, costCity3, costCity4, costCity5, costCity6, costCity7;
	[HideInInspector] public float tickValueCity1, tickValueCity2, tickValueCity3, tickValueCity4, tickValueCity5, tickValueCity6, tickValueCity7;

	// 보물거지
	[HideInInspector] public int countTreasure;
	[HideInInspector] public int hideTreasure;
	[HideInInspector] public int tr_level;
	[HideInInspector] public int tr_exp;

	// 도사 (비용은 마나, 값은 초당 터치 수, 지속시간(초), 대기시간(초))
	[HideInInspector] public int countDosa1, countDosa2, countDosa3;
	/// <summary>
	/// Derived from the countDosa levels by SetDosaCost and not stored.
	/// </summary>
	[HideInInspector] public float costDosa1, costDosa2, costDosa3;
	[HideInInspector] public float tickValueDosa1, tickValueDosa2, tickValueDosa3;

	// 꽝잭팟
	[HideInInspector] public int failJackpot;
	/// <summary>
	/// Neither loaded nor saved, so it starts at 0 each time the game runs. Only the maximum is
	/// kept.
	/// </summary>
	[HideInInspector] public int failJackpotCombo;
	[HideInInspector] public int failJackpotComboMax;

	// 레어템 보유 개수
	[HideInInspector] public int[] itemData_LvUpCoupon;
	[HideInInspector] public int[] itemData_Dress;
	[HideInInspector] public int[] itemData_Room;
	[HideInInspector] public int[] itemData_Pet;

	[HideInInspector] public int pet; // -1: 펫 없음
	[HideInInspector] public int showSkillBar;
	[HideInInspector] public int bannerClicked_ticklewar;

	/// <summary>
	/// Changed only through SaveOtjang and SaveBG. Both default to 1, and Start applies them to the
	/// scene.
	/// </summary>
	int otjang;
	int bg;

	/// <summary>
	/// All four references must be set before Start, which calls into each one.
	/// </summary>
	public PetContainer petContainer;
	public Otjang otjangScript;
	public BG bgScript;
	public FavoriteMenu favoriteMenu;

	/// <summary>
	/// Loading in Awake fills the fields before any Start in the scene reads them.
	/// </summary>
	void Awake()
	{
		LoadData();
	}

	// 저장된 옷, 배경, 펫, 스킬바 되살리기
	void Start()
	{
		otjangScript.SetOtjang(otjang);
		bgScript.SetBG(bg);
		petContainer.SetPet(pet);
		favoriteMenu.ChkSkillBarState();
	}

	void LoadData()
	{
		// A missing count or tickValue key reads as 0 and a missing cost key reads as the base
		// price, which together give the state of a new game.
		count1 = PlayerPrefs.GetInt("count1"); cost1 = PlayerPrefs.GetFloat("cost1", ALBA_COST[0]); tickValue1 = PlayerPrefs.GetInt("tickValue1");
		count2 = PlayerPrefs.GetInt("count2"); cost2 = PlayerPrefs.GetFloat("cost2", ALBA_COST[1]); tickValue2 = PlayerPrefs.GetInt("tickValue2");
		count3 = PlayerPrefs.GetInt("count3"); cost3 = PlayerPrefs.GetFloat("cost3", ALBA_COST[2]); tickValue3 = PlayerPrefs.GetInt("tickValue3");
		count4 = PlayerPrefs.GetInt("count4"); cost4 = PlayerPrefs.GetFloat("cost4", ALBA_COST[3]); tickValue4 = PlayerPrefs.GetInt("tickValue4");
		count5 = PlayerPrefs.GetInt("count5"); cost5 = PlayerPrefs.GetFloat("cost5", ALBA_COST[4]); tickValue5 = PlayerPrefs.GetInt("tickValue5");
		count6 = PlayerPrefs.GetInt("count6"); cost6 = PlayerPrefs.GetFloat("cost6", ALBA_COST[5]); tickValue6 = PlayerPrefs.GetInt("tickValue6");
		count7 = PlayerPrefs.GetInt("count7"); cost7 = PlayerPrefs.GetFloat("cost7", ALBA_COST[6]); tickValue7 = PlayerPrefs.GetInt("tickValue7");
		count8 = PlayerPrefs.GetInt("count8"); cost8 = PlayerPrefs.GetFloat("cost8", ALBA_COST[7]); tickValue8 = PlayerPrefs.GetInt("tickValue8");
		count9 = PlayerPrefs.GetInt("count9"); cost9 = PlayerPrefs.GetFloat("cost9", ALBA_COST[8]); tickValue9 = PlayerPrefs.GetInt("tickValue9");
		count10 = PlayerPrefs.GetInt("count10"); cost10 = PlayerPrefs.GetFloat("cost10", ALBA_COST[9]); tickValue10 = PlayerPrefs.GetInt("tickValue10");
		// Only the level of alba 11 is read; SetAlbaCost derives its cost and income on the next
		// line.
		count11 = PlayerPrefs.GetInt("count11");
		SetAlbaCost();

		count20alba1 = PlayerPrefs.GetInt("count20alba1"); count20alba2 = PlayerPrefs.GetInt("count20alba2");
		count20alba3 = PlayerPrefs.GetInt("count20alba3"); count20alba4 = PlayerPrefs.GetInt("count20alba4");
		count20alba5 = PlayerPrefs.GetInt("count20alba5"); count20alba6 = PlayerPrefs.GetInt("count20alba6");
		count20alba7 = PlayerPrefs.GetInt("count20alba7"); count20alba8 = PlayerPrefs.GetInt("count20alba8");
		count20alba9 = PlayerPrefs.GetInt("count20alba9"); count20alba10 = PlayerPrefs.GetInt("count20alba10");
		count20alba11 = PlayerPrefs.GetInt("count20alba11");

		ceocount = PlayerPrefs.GetInt("ceocount", 0);
		ceocost = PlayerPrefs.GetFloat("ceocost", 100f);
		clickPower = PlayerPrefs.GetInt("clickPower", 1);

		counter1 = PlayerPrefs.GetInt("counter1"); coster1 = PlayerPrefs.GetFloat("coster1", BUILDING_COST[0]);
		counter2 = PlayerPrefs.GetInt("counter2"); coster2 = PlayerPrefs.GetFloat("coster2", BUILDING_COST[1]);
		counter3 = PlayerPrefs.GetInt("counter3"); coster3 = PlayerPrefs.GetFloat("coster3", BUILDING_COST[2]);
		counter4 = PlayerPrefs.GetInt("counter4"); coster4 = PlayerPrefs.GetFloat("coster4", BUILDING_COST[3]);
		counter5 = PlayerPrefs.GetInt("counter5"); coster5 = PlayerPrefs.GetFloat("coster5", BUILDING_COST[4]);
		counter6 = PlayerPrefs.GetInt("counter6"); coster6 = PlayerPrefs.GetFloat("coster6", BUILDING_COST[5]);
		counter7 = PlayerPrefs.GetInt("counter7"); coster7 = PlayerPrefs.GetFloat("coster7", BUILDING_COST[6]);

		counterp1 = PlayerPrefs.GetInt("counterp1"); costerp1 = PlayerPrefs.GetFloat("costerp1", PICTURE_COST[0]);
		counterp2 = PlayerPrefs.GetInt("counterp2"); costerp2 = PlayerPrefs.GetFloat("costerp2", PICTURE_COST[1]);
		counterp3 = PlayerPrefs.GetInt("counterp3"); costerp3 = PlayerPrefs.GetFloat("costerp3", PICTURE_COST[2]);
		counterp4 = PlayerPrefs.GetInt("counterp4"); costerp4 = PlayerPrefs.GetFloat("costerp4", PICTURE_COST[3]);
		counterp5 = PlayerPrefs.GetInt("counterp5"); costerp5 = PlayerPrefs.GetFloat("costerp5", PICTURE_COST[4]);
		counterp6 = PlayerPrefs.GetInt("counterp6"); costerp6 = PlayerPrefs.GetFloat("costerp6", PICTURE_COST[5]);
		counterp7 = PlayerPrefs.GetInt("counterp7"); costerp7 = PlayerPrefs.GetFloat("costerp7", PICTURE_COST[6]);

		counterM1 = PlayerPrefs.GetInt("counterM1"); costerM1 = PlayerPrefs.GetFloat("costerM1", MNA_COST[0]);
		counterM2 = PlayerPrefs.GetInt("counterM2"); costerM2 = PlayerPrefs.GetFloat("costerM2", MNA_COST[1]);
		counterM3 = PlayerPrefs.GetInt("counterM3"); costerM3 = PlayerPrefs.GetFloat("costerM3", MNA_COST[2]);
		counterM4 = PlayerPrefs.GetInt("counterM4"); costerM4 = PlayerPrefs.GetFloat("costerM4", MNA_COST[3]);
		counterM5 = PlayerPrefs.GetInt("counterM5"); costerM5 = PlayerPrefs.GetFloat("costerM5", MNA_COST[4]);
		counterM6 = PlayerPrefs.GetInt("counterM6"); costerM6 = PlayerPrefs.GetFloat("costerM6", MNA_COST[5]);
		counterM7 = PlayerPrefs.GetInt("counterM7"); costerM7 = PlayerPrefs.GetFloat("costerM7", MNA_COST[6]);

		countCity1 = PlayerPrefs.GetInt("countCity1"); countCity2 = PlayerPrefs.GetInt("countCity2");
		countCity3 = PlayerPrefs.GetInt("countCity3"); countCity4 = PlayerPrefs.GetInt("countCity4");
		countCity5 = PlayerPrefs.GetInt("countCity5"); countCity6 = PlayerPrefs.GetInt("countCity6");
		countCity7 = PlayerPrefs.GetInt("countCity7");
		SetCityCost();

		countTreasure = PlayerPrefs.GetInt("countTreasure");
		hideTreasure = PlayerPrefs.GetInt("hideTreasure");
		// The treasure beggar level starts at 1, while its experience starts at 0.
		tr_level = PlayerPrefs.GetInt("tr_level", 1);
		tr_exp = PlayerPrefs.GetInt("tr_exp");

		countDosa1 = PlayerPrefs.GetInt("countDosa1");
		countDosa2 = PlayerPrefs.GetInt("countDosa2");
		countDosa3 = PlayerPrefs.GetInt("countDosa3");
		SetDosaCost();

		failJackpot = PlayerPrefs.GetInt("failJackpot");
		failJackpotComboMax = PlayerPrefs.GetInt("failJackpotComboMax");

		// Counts stored under a key are matched to slots by position.
		itemData_LvUpCoupon = LoadItemData("itemData_LvUpCoupon", Config.RARE_ITEM_TOTAL_COUPON);
		itemData_Dress = LoadItemData("itemData_Dress", Config.RARE_ITEM_TOTAL_DRESS);
		itemData_Room = LoadItemData("itemData_Room", Config.RARE_ITEM_TOTAL_ROOM);
		itemData_Pet = LoadItemData("itemData_Pet", Config.RARE_ITEM_TOTAL_PET);

		// -1 means no pet, so every pet bonus is 0 on a new game.
		pet = PlayerPrefs.GetInt("pet", -1);
		otjang = PlayerPrefs.GetInt("otjang", 1);
		bg = PlayerPrefs.GetInt("bg", 1);
		showSkillBar = PlayerPrefs.GetInt("showSkillBar", FavoriteMenu.BTN_UP);
		bannerClicked_ticklewar = PlayerPrefs.GetInt("bannerClicked_ticklewar");

		// 처음 게임이면 처음 값을 키에 남긴다 (슬롯, 클라우드 저장이 복사할 수 있도록)
		SaveData();
	}

	// 아이템 개수는 '|'로 나누어 저장한다
	int[] LoadItemData(string key, int total)
	{
		// If fewer values are stored than total, the remaining slots stay 0. Extra stored values
		// are ignored, so changing a Config total keeps every count that still fits.
		int[] data = new int[total];
		string[] values = PlayerPrefs.GetString(key).Split('|');
		for (int i = 0; i < total && i < values.Length; i++)
		{
			// TryParse writes 0 when it fails, so an entry that is not a number becomes 0 without
			// raising an error.
			int.TryParse(values[i], out data[i]);
		}
		return data;
	}

	#region 가격과 수입

	public void SetAlbaCost()
	{
		// Recomputed from the level rather than accumulated; for example, count11 = 2 gives 1.21 ×
		// ALBA11_COST.
		cost11 = Config.ALBA11_COST * Mathf.Pow(ALBA_COST_RATE, count11);
		// Level 0 earns nothing and level 1 earns ALBA11_VALUE; level 3 earns ALBA11_VALUE + 2 ×
		// ALBA11_VALUE_LEVELUP.
		tickValue11 = count11 > 0 ? Config.ALBA11_VALUE + Config.ALBA11_VALUE_LEVELUP * (count11 - 1) : 0;
	}

	public void SetCityCost()
	{
		SetCity(countCity1, Config.CITY1_COST, Config.CITY1_VALUE, Config.CITY1_VALUE_LEVELUP, out costCity1, out tickValueCity1);
		SetCity(countCity2, Config.CITY2_COST, Config.CITY2_VALUE, Config.CITY2_VALUE_LEVELUP, out costCity2, out tickValueCity2);
		SetCity(countCity3, Config.CITY3_COST, Config.CITY3_VALUE, Config.CITY3_VALUE_LEVELUP, out costCity3, out tickValueCity3);
		SetCity(countCity4, Config.CITY4_COST, Config.CITY4_VALUE, Config.CITY4_VALUE_LEVELUP, out costCity4, out tickValueCity4);
		SetCity(countCity5, Config.CITY5_COST, Config.CITY5_VALUE, Config.CITY5_VALUE_LEVELUP, out costCity5, out tickValueCity5);
		SetCity(countCity6, Config.CITY6_COST, Config.CITY6_VALUE, Config.CITY6_VALUE_LEVELUP, out costCity6, out tickValueCity6);
		SetCity(countCity7, Config.CITY7_COST, Config.CITY7_VALUE, Config.CITY7_VALUE_LEVELUP, out costCity7, out tickValueCity7);
	}

	void SetCity(int count, float baseCost, float value, float valueLevelUp, out float cost, out float tickValue)
	{
		cost = baseCost * Mathf.Pow(CITY_COST_RATE, count);
		// Same pattern as alba 11: level n (n > 0) earns value + (n − 1) × valueLevelUp, and level
		// 0 earns 0.
		tickValue = count > 0 ? value + valueLevelUp * (count - 1) : 0;
	}

	// 도사: 1은 초당 터치 수, 2는 스킬 지속시간, 3은 대기시간. 비용은 마나
	public void SetDosaCost()
	{
		// Max(count, 1) makes level 0 and level 1 equal: both cost 10 mana, while level 5 costs
		// 50.
		costDosa1 = 10 * Mathf.Max(countDosa1, 1);
		costDosa2 = 10 * Mathf.Max(countDosa2, 1);
		costDosa3 = 10 * Mathf.Max(countDosa3, 1);

		// Touches per second are 4 + level, with a minimum of 5; the skill lasts 9 + level
		// seconds, with a minimum of 10.
		tickValueDosa1 = 4 + Mathf.Max(countDosa1, 1);
		tickValueDosa2 = 9 + Mathf.Max(countDosa2, 1);
		// The wait time starts at 600 seconds at level 1 and drops by 30 per level down to a floor
		// of 60: level 3 gives 540, and level 19 and above give 60.
		tickValueDosa3 = Mathf.Max(600 - 30 * (Mathf.Max(countDosa3, 1) - 1), 60);
	}

	/// <summary>
	/// Changes the three fields in place and does not save. For example, alba 2 at level 0 (cost
	/// 100, income 0) becomes level 1 with cost 110 and income 5.
	/// </summary>
	void AlbaLvUp(ref int count, ref float cost, ref int tickValue, int idx)
	{
		count++;
		cost *= ALBA_COST_RATE;
		tickValue += ALBA_VALUE_LEVELUP[idx];
	}

	public void AlbaLvUp1() { AlbaLvUp(ref count1, ref cost1, ref tickValue1, 0); }
	public void AlbaLvUp2() { AlbaLvUp(ref count2, ref cost2, ref tickValue2, 1); }
	public void AlbaLvUp3() { AlbaLvUp(ref count3, ref cost3, ref tickValue3, 2); }
	public void AlbaLvUp4() { AlbaLvUp(ref count4, ref cost4, ref tickValue4, 3); }
	public void AlbaLvUp5() { AlbaLvUp(ref count5, ref cost5, ref tickValue5, 4); }
	public void AlbaLvUp6() { AlbaLvUp(ref count6, ref cost6, ref tickValue6, 5); }
	public void AlbaLvUp7() { AlbaLvUp(ref count7, ref cost7, ref tickValue7, 6); }
	public void AlbaLvUp8() { AlbaLvUp(ref count8, ref cost8, ref tickValue8, 7); }
	public void AlbaLvUp9() { AlbaLvUp(ref count9, ref cost9, ref tickValue9, 8); }
	public void AlbaLvUp10() { AlbaLvUp(ref count10, ref cost10, ref tickValue10, 9); }

	/// <summary>
	/// Alba 11 is recomputed from its level rather than accumulated like albas 1 to 10.
	/// </summary>
	public void AlbaLvUp11()
	{
		count11++;
		SetAlbaCost();
	}

	// idx는 0부터 (0: 패셔니스타 ~ 10: 외계인 여자친구)
	public void AddAlbaLv(int idx, int addLv)
	{
		// An idx outside 0 to 10 throws IndexOutOfRangeException, and an addLv of 0 or less does
		// nothing. The caller must call SaveAlba to store the result.
		System.Action[] lvUp = { AlbaLvUp1, AlbaLvUp2, AlbaLvUp3, AlbaLvUp4, AlbaLvUp5, AlbaLvUp6, AlbaLvUp7, AlbaLvUp8, AlbaLvUp9, AlbaLvUp10, AlbaLvUp11 };
		for (int i = 0; i < addLv; i++)
		{
			lvUp[idx]();
		}
	}

	int[] GetAlbaLvList()
	{
		// Uses the same order and 0-based index as AddAlbaLv.
		return new int[] { count1, count2, count3, count4, count5, count6, count7, count8, count9, count10, count11 };
	}

	public int GetAlbaLv(int idx)
	{
		return GetAlbaLvList()[idx];
	}

	public int GetAlbaLvSum()
	{
		int sum = 0;
		foreach (int lv in GetAlbaLvList())
		{
			sum += lv;
		}
		return sum;
	}

	public int GetCityLvSum()
	{
		return countCity1 + countCity2 + countCity3 + countCity4 + countCity5 + countCity6 + countCity7;
	}

	// 알바 각성: 알바가 20레벨이 되면 (albaIdx는 1부터)
	public bool IsAlbaKaksung(int albaIdx)
	{
		// albaIdx starts at 1, so IsAlbaKaksung(1) checks whether count1 ≥ 20, and an albaIdx of 0
		// throws.
		return GetAlbaLv(albaIdx - 1) >= KAKSUNG_LEVEL;
	}

	// 기업을 인수했으면 (mnaIdx는 1부터)
	public bool IsMnaBuffed(int mnaIdx)
	{
		int[] counters = { counterM1, counterM2, counterM3, counterM4, counterM5, counterM6, counterM7 };
		// Like IsAlbaKaksung, mnaIdx starts at 1; a value outside 1 to 7 throws.
		return counters[mnaIdx - 1] > 0;
	}

	// 알바와 도시의 초당 수입 (펫의 보유자산 증가율 포함)
	public float GetGoldPerSec()
	{
		float alba = tickValue1 + tickValue2 + tickValue3 + tickValue4 + tickValue5 + tickValue6 + tickValue7 + tickValue8 + tickValue9 + tickValue10 + tickValue11;
		float city = tickValueCity1 + tickValueCity2 + tickValueCity3 + tickValueCity4 + tickValueCity5 + tickValueCity6 + tickValueCity7;
		// The pet bonus scales both sources together; for example, with alba income 100, city
		// income 50 and a cat ability of 0.2, the result is 150 × 1.2 = 180.
		return (alba + city) * (1f + GetAssetBuffByPet());
	}

	#endregion

	#region 아이템

	// 쿠폰 인덱스 = 알바 * 3 + 쿠폰 종류 (RareItem.AddCoupon과 같다)
	public int GetAlbaLvUpCoupon(int idx, int type)
	{
		// Each alba has three consecutive slots; for example, idx 2 with CH_10UP (2) reads slot 8.
		return itemData_LvUpCoupon[idx * 3 + type];
	}

	public void AddAlbaLvUpCoupon(int idx, int type, int add)
	{
		// Changes only the in-memory count; SaveItemData must be called to store it.
		itemData_LvUpCoupon[idx * 3 + type] += add;
	}

	// type 0: 옷, 1: 배경, 2: 펫
	public bool HasItem(int type, int slotIdx)
	{
		// Any type other than 0 or 1 selects the pet array.
		int[] data = type == 0 ? itemData_Dress : type == 1 ? itemData_Room : itemData_Pet;
		return data[slotIdx] > 0;
	}

	float GetPetAbility(int petIdx, float ability)
	{
		// Only the equipped pet gives its ability, so a pet value of -1 gives 0 from every getter.
		return pet == petIdx ? ability : 0f;
	}

	public float GetGPCBuffByPet() { return GetPetAbility(PetList.DOG, Config.PET1_ABILITY_GPC); }
	public float GetAssetBuffByPet() { return GetPetAbility(PetList.CAT, Config.PET2_ABILITY_ASSET); }
	public float GetConnectBuffByPet() { return GetPetAbility(PetList.HAMSTER, Config.PET3_ABILITY_CONNECT); }
	public float GetGoldenManaBuffByPet() { return GetPetAbility(PetList.TURTLE, Config.PET4_ABILITY_GOLDEN_MANA); }
	public float GetFailBuffByPet() { return GetPetAbility(PetList.PARROT, Config.PET5_ABILITY_FAIL); }
	public float GetRareBuffByPet() { return GetPetAbility(PetList.GORILLA, Config.PET6_ABILITY_RARE_ITEM); }

	#endregion

	#region 저장

	public void SaveMoney(float gold, int cash, int cashSuper, float goldperClick)
	{
		// Only sets the keys and does not flush them; SaveData and AllDel are the only methods
		// here that call PlayerPrefs.Save.
		if (pause) return;
		PlayerPrefs.SetFloat("gold", gold);
		PlayerPrefs.SetInt("cash", cash);
		PlayerPrefs.SetInt("cashSuper", cashSuper);
		PlayerPrefs.SetFloat("goldperClick", goldperClick);
	}

	public void SaveAlba()
	{
		if (pause) return;
		PlayerPrefs.SetInt("count1", count1); PlayerPrefs.SetFloat("cost1", cost1); PlayerPrefs.SetInt("tickValue1", tickValue1);
		PlayerPrefs.SetInt("count2", count2); PlayerPrefs.SetFloat("cost2", cost2); PlayerPrefs.SetInt("tickValue2", tickValue2);
		PlayerPrefs.SetInt("count3", count3); PlayerPrefs.SetFloat("cost3", cost3); PlayerPrefs.SetInt("tickValue3", tickValue3);
		PlayerPrefs.SetInt("count4", count4); PlayerPrefs.SetFloat("cost4", cost4); PlayerPrefs.SetInt("tickValue4", tickValue4);
		PlayerPrefs.SetInt("count5", count5); PlayerPrefs.SetFloat("cost5", cost5); PlayerPrefs.SetInt("tickValue5", tickValue5);
		PlayerPrefs.SetInt("count6", count6); PlayerPrefs.SetFloat("cost6", cost6); PlayerPrefs.SetInt("tickValue6", tickValue6);
		PlayerPrefs.SetInt("count7", count7); PlayerPrefs.SetFloat("cost7", cost7); PlayerPrefs.SetInt("tickValue7", tickValue7);
		PlayerPrefs.SetInt("count8", count8); PlayerPrefs.SetFloat("cost8", cost8); PlayerPrefs.SetInt("tickValue8", tickValue8);
		PlayerPrefs.SetInt("count9", count9); PlayerPrefs.SetFloat("cost9", cost9); PlayerPrefs.SetInt("tickValue9", tickValue9);
		PlayerPrefs.SetInt("count10", count10); PlayerPrefs.SetFloat("cost10", cost10); PlayerPrefs.SetInt("tickValue10", tickValue10);
		PlayerPrefs.SetInt("count11", count11);

		PlayerPrefs.SetInt("count20alba1", count20alba1); PlayerPrefs.SetInt("count20alba2", count20alba2);
		PlayerPrefs.SetInt("count20alba3", count20alba3); PlayerPrefs.SetInt("count20alba4", count20alba4);
		PlayerPrefs.SetInt("count20alba5", count20alba5); PlayerPrefs.SetInt("count20alba6", count20alba6);
		PlayerPrefs.SetInt("count20alba7", count20alba7); PlayerPrefs.SetInt("count20alba8", count20alba8);
		PlayerPrefs.SetInt("count20alba9", count20alba9); PlayerPrefs.SetInt("count20alba10", count20alba10);
		PlayerPrefs.SetInt("count20alba11", count20alba11);
	}

	public void SaveCEO()
	{
		if (pause) return;
		PlayerPrefs.SetInt("ceocount", ceocount);
		PlayerPrefs.SetFloat("ceocost", ceocost);
		PlayerPrefs.SetInt("clickPower", clickPower);
	}

	public void SaveBuilding()
	{
		if (pause) return;
		PlayerPrefs.SetInt("counter1", counter1); PlayerPrefs.SetFloat("coster1", coster1);
		PlayerPrefs.SetInt("counter2", counter2); PlayerPrefs.SetFloat("coster2", coster2);
		PlayerPrefs.SetInt("counter3", counter3); PlayerPrefs.SetFloat("coster3", coster3);
		PlayerPrefs.SetInt("counter4", counter4); PlayerPrefs.SetFloat("coster4", coster4);
		PlayerPrefs.SetInt("counter5", counter5); PlayerPrefs.SetFloat("coster5", coster5);
		PlayerPrefs.SetInt("counter6", counter6); PlayerPrefs.SetFloat("coster6", coster6);
		PlayerPrefs.SetInt("counter7", counter7); PlayerPrefs.SetFloat("coster7", coster7);
	}

	public void SavePicture()
	{
		if (pause) return;
		PlayerPrefs.SetInt("counterp1", counterp1); PlayerPrefs.SetFloat("costerp1", costerp1);
		PlayerPrefs.SetInt("counterp2", counterp2); PlayerPrefs.SetFloat("costerp2", costerp2);
		PlayerPrefs.SetInt("counterp3", counterp3); PlayerPrefs.SetFloat("costerp3", costerp3);
		PlayerPrefs.SetInt("counterp4", counterp4); PlayerPrefs.SetFloat("costerp4", costerp4);
		PlayerPrefs.SetInt("counterp5", counterp5); PlayerPrefs.SetFloat("costerp5", costerp5);
		PlayerPrefs.SetInt("counterp6", counterp6); PlayerPrefs.SetFloat("costerp6", costerp6);
		PlayerPrefs.SetInt("counterp7", counterp7); PlayerPrefs.SetFloat("costerp7", costerp7);
	}

	public void SaveMNA()
	{
		if (pause) return;
		PlayerPrefs.SetInt("counterM1", counterM1); PlayerPrefs.SetFloat("costerM1", costerM1);
		PlayerPrefs.SetInt("counterM2", counterM2); PlayerPrefs.SetFloat("costerM2", costerM2);
		PlayerPrefs.SetInt("counterM3", counterM3); PlayerPrefs.SetFloat("costerM3", costerM3);
		PlayerPrefs.SetInt("counterM4", counterM4); PlayerPrefs.SetFloat("costerM4", costerM4);
		PlayerPrefs.SetInt("counterM5", counterM5); PlayerPrefs.SetFloat("costerM5", costerM5);
		PlayerPrefs.SetInt("counterM6", counterM6); PlayerPrefs.SetFloat("costerM6", costerM6);
		PlayerPrefs.SetInt("counterM7", counterM7); PlayerPrefs.SetFloat("costerM7", costerM7);
	}

	public void SaveCity()
	{
		if (pause) return;
		PlayerPrefs.SetInt("countCity1", countCity1); PlayerPrefs.SetInt("countCity2", countCity2);
		PlayerPrefs.SetInt("countCity3", countCity3); PlayerPrefs.SetInt("countCity4", countCity4);
		PlayerPrefs.SetInt("countCity5", countCity5); PlayerPrefs.SetInt("countCity6", countCity6);
		PlayerPrefs.SetInt("countCity7", countCity7);
	}

	public void SaveTreasure()
	{
		if (pause) return;
		PlayerPrefs.SetInt("countTreasure", countTreasure);
		PlayerPrefs.SetInt("hideTreasure", hideTreasure);
	}

	public void SaveTrLv()
	{
		if (pause) return;
		PlayerPrefs.SetInt("tr_level", tr_level);
		PlayerPrefs.SetInt("tr_exp", tr_exp);
	}

	// 보물거지 출현 +1
	public void TrExpUp()
	{
		tr_exp++;
		// Saves straight away, so the pause flag also blocks this save.
		SaveTrLv();
	}

	public void SaveDosa()
	{
		if (pause) return;
		PlayerPrefs.SetInt("countDosa1", countDosa1);
		PlayerPrefs.SetInt("countDosa2", countDosa2);
		PlayerPrefs.SetInt("countDosa3", countDosa3);
	}

	public void SaveFailJackpot()
	{
		if (pause) return;
		PlayerPrefs.SetInt("failJackpot", failJackpot);
		PlayerPrefs.SetInt("failJackpotComboMax", failJackpotComboMax);
	}

	public void SaveItemData()
	{
		if (pause) return;
		PlayerPrefs.SetString("itemData_LvUpCoupon", string.Join("|", itemData_LvUpCoupon));
		PlayerPrefs.SetString("itemData_Dress", string.Join("|", itemData_Dress));
		PlayerPrefs.SetString("itemData_Room", string.Join("|", itemData_Room));
		PlayerPrefs.SetString("itemData_Pet", string.Join("|", itemData_Pet));
	}

	public void SavePet(int petIdx)
	{
		// The field is set before the pause check, so the equipped pet still changes in memory
		// while saving is off.
		pet = petIdx;
		if (pause) return;
		PlayerPrefs.SetInt("pet", pet);
	}

	public void SaveOtjang(int otNum)
	{
		otjang = otNum;
		if (pause) return;
		PlayerPrefs.SetInt("otjang", otjang);
	}

	public void SaveBG(int bgNum)
	{
		bg = bgNum;
		if (pause) return;
		PlayerPrefs.SetInt("bg", bg);
	}

	public void SaveBannerTicklewar()
	{
		if (pause) return;
		PlayerPrefs.SetInt("bannerClicked_ticklewar", bannerClicked_ticklewar);
	}

	public void SetSkillBarStateUp()
	{
		showSkillBar = FavoriteMenu.BTN_UP;
		if (pause) return;
		PlayerPrefs.SetInt("showSkillBar", showSkillBar);
	}

	public void SetSkillBarStateDown()
	{
		showSkillBar = FavoriteMenu.BTN_DOWN;
		if (pause) return;
		PlayerPrefs.SetInt("showSkillBar", showSkillBar);
	}

	// 돈(Click이 매 프레임 SaveMoney로 저장)을 뺀 전부
	public void SaveData()
	{
		// Each Save method also checks pause, so this early return only skips the calls.
		if (pause) return;
		SaveAlba();
		SaveCEO();
		SaveBuilding();
		SavePicture();
		SaveMNA();
		SaveCity();
		SaveTreasure();
		SaveTrLv();
		SaveDosa();
		SaveFailJackpot();
		SaveItemData();
		// Passing the current values stores the pet, outfit and background without changing them.
		SavePet(pet);
		SaveOtjang(otjang);
		SaveBG(bg);
		SaveBannerTicklewar();
		// Writes the skill bar state directly, without changing it the way the two setters do.
		PlayerPrefs.SetInt("showSkillBar", showSkillBar);
		// Flushes every key written above to storage.
		PlayerPrefs.Save();
	}

	// 모두 지우기: 다음 시작은 새 게임
	public void AllDel()
	{
		// Set first so that no later Save call recreates keys. Nothing in this class clears it
		// again.
		pause = true;
		PlayerPrefs.DeleteAll();
		// Flushes the deletion at once rather than waiting for a later save.
		PlayerPrefs.Save();
	}

	#endregion
}
