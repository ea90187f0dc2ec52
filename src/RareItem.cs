/*
 * Picks random rare rewards and applies them to the save data. GetItemIdx uses the save's
 * tr_level, through GetMode, to choose which reward pools to draw from: coupons, dresses and
 * rooms, or pets. It returns an index in the BonusItem_Rare numbering. GetSeletedItem maps that
 * index to a prefab name for display. GetRareItem turns the same index into a message and adds the
 * item to the matching save array through AddCoupon or AddRareItem, then saves the item data.
 */
using UnityEngine;



public class RareItem {

	/// <summary>
	/// Only the exact tr_level values 2, 10, 20 and 30 map to modes 0 to 3; any other level,
	/// including levels in between such as 15, falls to mode 4.
	/// </summary>
	public static int GetMode()
	{
		int mode = 0;
		
		if(GameManager.Instance.save.tr_level == 2)
			mode = 0;
		else if(GameManager.Instance.save.tr_level == 10)
			mode = 1;
		else if(GameManager.Instance.save.tr_level == 20)
			mode = 2;
		else if(GameManager.Instance.save.tr_level == 30)
			mode = 3;
		else
			mode = 4;

		return mode;
	}


	/// <summary>
	/// Draws one float in [0,1] and compares it against cumulative thresholds. For example, with
	/// 10UP at 0.1 and 5UP at 0.2, the cutoffs are 0.1 and 0.3, so a roll of 0.25 gives 5UP and 0.5
	/// gives 1UP.
	/// </summary>
	static int GetCoupon()
	{
		int itemIdx = BonusItem_Rare.COUPON_1UP;

		float prob1 = Config.RARE_ITEM_COUPON_10UP;
		float prob2 = prob1 + Config.RARE_ITEM_COUPON_5UP;

		float rand = Random.Range(0f, 1f);

		if(rand < prob1)
			itemIdx = BonusItem_Rare.COUPON_10UP;
		else if(rand < prob2)
			itemIdx = BonusItem_Rare.COUPON_5UP;
		

		return itemIdx;
	}
	
	static int GetDressAndRoom()
	{
		int itemIdx;

		float rand = Random.Range(0f, 1f);

		// Dress or room is an even split. The integer Random.Range excludes its upper bound, so
		// the offset runs from 0 to TOTAL-1 added to the first index.
		if(rand < 0.5)
		{
			int randDressIdx = Random.Range(0, Config.RARE_ITEM_TOTAL_DRESS);
			itemIdx = BonusItem_Rare.DRESS_1 + randDressIdx;
		}
		else
		{
			int randRoomIdx = Random.Range(0, Config.RARE_ITEM_TOTAL_ROOM);
			itemIdx = BonusItem_Rare.ROOM_1 + randRoomIdx;
		}

		return itemIdx;
	}

	static int GetPet()
	{
		int itemIdx;
		
		int randPetIdx = Random.Range(0, Config.RARE_ITEM_TOTAL_PET);
		itemIdx = BonusItem_Rare.PET_1 + randPetIdx;

		return itemIdx;
	}

	/// <summary>
	/// Returns string.Empty for any index not listed, so callers get no prefab name for unknown
	/// rewards.
	/// </summary>
	public static string GetSeletedItem(int idx)
	{
		string prefebName = string.Empty;
		
		if( idx == BonusItem_Rare.COUPON_1UP )
			prefebName = PrefebList.RareItem_Coupon_1UP;
		else if( idx == BonusItem_Rare.COUPON_5UP )
			prefebName = PrefebList.RareItem_Coupon_5UP;
		else if( idx == BonusItem_Rare.COUPON_10UP )
			prefebName = PrefebList.RareItem_Coupon_10UP;
		
		else if( idx == BonusItem_Rare.DRESS_1 )
			prefebName = PrefebList.RareItem_Dress1;
		else if( idx == BonusItem_Rare.DRESS_2 )
			prefebName = PrefebList.RareItem_Dress2;
		else if( idx == BonusItem_Rare.DRESS_3 )
			prefebName = PrefebList.RareItem_Dress3;
		else if( idx == BonusItem_Rare.DRESS_4 )
			prefebName = PrefebList.RareItem_Dress4;
		else if( idx == BonusItem_Rare.DRESS_5 )
			prefebName = PrefebList.RareItem_Dress5;
		
		else if( idx == BonusItem_Rare.ROOM_1 )
			prefebName = PrefebList.RareItem_Room1;
		else if( idx == BonusItem_Rare.ROOM_2 )
			prefebName = PrefebList.RareItem_Room2;
		else if( idx == BonusItem_Rare.ROOM_3 )
			prefebName = PrefebList.RareItem_Room3;
		else if( idx == BonusItem_Rare.ROOM_4 )
			prefebName = PrefebList.RareItem_Room4;
		else if( idx == BonusItem_Rare.ROOM_5 )
			prefebName = PrefebList.RareItem_Room5;
		else if( idx == BonusItem_Rare.ROOM_6 )
			prefebName = PrefebList.RareItem_Room6;
		else if( idx == BonusItem_Rare.ROOM_7 )
			prefebName = PrefebList.RareItem_Room7;
		else if( idx == BonusItem_Rare.ROOM_8 )
			prefebName = PrefebList.RareItem_Room8;
		else if( idx == BonusItem_Rare.ROOM_9 )
			prefebName = PrefebList.RareItem_Room9;
		else if( idx == BonusItem_Rare.ROOM_10 )
			prefebName = PrefebList.RareItem_Room10;
		else if( idx == BonusItem_Rare.ROOM_11 )
			prefebName = PrefebList.RareItem_Room11;
		
		else if( idx == BonusItem_Rare.PET_1 )
			prefebName = PrefebList.RareItem_Pet1;
		else if( idx == BonusItem_Rare.PET_2 )
			prefebName = PrefebList.RareItem_Pet2;
		else if( idx == BonusItem_Rare.PET_3 )
			prefebName = PrefebList.RareItem_Pet3;
		else if( idx == BonusItem_Rare.PET_4 )
			prefebName = PrefebList.RareItem_Pet4;
		else if( idx == BonusItem_Rare.PET_5 )
			prefebName = PrefebList.RareItem_Pet5;
		else if( idx == BonusItem_Rare.PET_6 )
			prefebName = PrefebList.RareItem_Pet6;

		return prefebName;
	}


	public static int GetItemIdxAll()
	{
		return GetItemIdx (true);
	}

	/// <summary>
	/// When all is false, mode 1 gives only dresses and rooms and mode 2 gives only pets. When all
	/// is true, those modes also include the earlier pools, each chosen with equal chance. Modes 3
	/// and 4 ignore the flag.
	/// </summary>
	public static int GetItemIdx(bool all = false)
	{
		int mode = GetMode ();

		int itemIdx = 0;

		if(mode == 0)
		{
			itemIdx = GetCoupon();
		}
		else if(mode == 1)
		{
			if(all)
			{
				int rand = Random.Range(0, 2); // 0 ~ 1
				
				if(rand == 0)
				{
					itemIdx = GetCoupon ();
				}
				else if(rand == 1)
				{
					itemIdx = GetDressAndRoom ();
				}
			}
			else
			{
				itemIdx = GetDressAndRoom ();
			}

		}
		else if(mode == 2)
		{
			if(all)
			{
				int rand = Random.Range(0, 3); // 0 ~ 2
				
				if(rand == 0)
				{
					itemIdx = GetCoupon ();
				}
				else if(rand == 1)
				{
					itemIdx = GetDressAndRoom ();
				}
				else if(rand == 2)
				{
					itemIdx = GetPet ();
				}
			}
			else
			{
				itemIdx = GetPet();
			}

		}
		else
		{
			int rand = Random.Range(0, 3); // 0 ~ 2

			if(rand == 0)
			{
				itemIdx = GetCoupon ();
			}
			else if(rand == 1)
			{
				itemIdx = GetDressAndRoom ();
			}
			else if(rand == 2)
			{
				itemIdx = GetPet ();
			}

		}

		return itemIdx;
	}

	/**
	 * 현재 셋값에서 + 1
	 */

	public static void AddCoupon(int id, int type) {
		// The save array is laid out as three slots per id. For example, id 4 with type 2 lands at
		// 14.
		int index = id * 3 + type; // 3은 쿠폰 종류
		// An index past the end is clamped to the last slot instead of throwing.
		if (index >= GameManager.Instance.save.itemData_LvUpCoupon.Length)  
		    index = GameManager.Instance.save.itemData_LvUpCoupon.Length - 1;	
		GameManager.Instance.save.itemData_LvUpCoupon [index]++;

	}

	public static void AddRareItem(int type, int id){

		//Dress
		if (type == 0) {
			// As with coupons, an id beyond the array is clamped to its last element.
			if (id >= GameManager.Instance.save.itemData_Dress.Length)
				id = GameManager.Instance.save.itemData_Dress.Length - 1;
			GameManager.Instance.save.itemData_Dress[id]++;
		} else if (type == 1) { //Room
			if (id >= GameManager.Instance.save.itemData_Room.Length)
				id = GameManager.Instance.save.itemData_Room.Length - 1;
			GameManager.Instance.save.itemData_Room[id]++;
		} else if (type == 2) { //Pet
			if (id >= GameManager.Instance.save.itemData_Pet.Length)
				id = GameManager.Instance.save.itemData_Pet.Length - 1;
			GameManager.Instance.save.itemData_Pet[id]++;
		}
	}

	/// <summary>
	/// Converts a BonusItem_Rare index into its effect and message. Coupons go to a random id from
	/// 0 to 10, since 11 is excluded. Range branches subtract the first index of their group to get
	/// a zero-based id.
	/// </summary>
	public static string GetRareItem(int itemIdx) {
		int rand;

		string msg;

		if(itemIdx == BonusItem_Rare.COUPON_10UP)
		{
			rand = Random.Range(0, 11);
			msg = Config.GetAlbaName(rand) + "10UP 쿠폰을 얻었습니다!";
			AddCoupon( rand, (int)CouponType.CH_10UP);
		}
		else if(itemIdx == BonusItem_Rare.COUPON_5UP)
		{
			rand = Random.Range(0, 11);
			msg = Config.GetAlbaName(rand) + "5UP 쿠폰을 얻었습니다!";

			AddCoupon( rand, (int)CouponType.CH_5UP);
		}
		else if(itemIdx == BonusItem_Rare.COUPON_1UP)
		{
			rand = Random.Range(0, 11);
			msg = Config.GetAlbaName(rand) + "1UP 쿠폰을 얻었습니다!";
			AddCoupon( rand, (int)CouponType.CH_1UP);

		}
		else if(itemIdx >= BonusItem_Rare.DRESS_1 && itemIdx <= BonusItem_Rare.DRESS_5)
		{
			itemIdx -= BonusItem_Rare.DRESS_1; 
			msg = Config.GetItemName(0, itemIdx) + "을(를) 얻었습니다!";
			AddRareItem(0, itemIdx);
		}

		else if(itemIdx >= BonusItem_Rare.ROOM_1 && itemIdx <= BonusItem_Rare.ROOM_11)
		{
			itemIdx -= BonusItem_Rare.ROOM_1;  
			msg = Config.GetItemName(1, itemIdx) + "을(를) 얻었습니다!";
			AddRareItem(1, itemIdx);

		}
		else if(itemIdx >= BonusItem_Rare.PET_1 && itemIdx <= BonusItem_Rare.PET_6)
		{
			itemIdx -= BonusItem_Rare.PET_1;  
			msg = Config.GetItemName(2, itemIdx)+ "을(를) 얻었습니다!";
			AddRareItem(2, itemIdx);
		}
		else
		{
			// An unmatched index is logged and yields a placeholder message. Nothing is granted,
			// but the save still runs below.
			Debug.Log(itemIdx);
			msg = "???";
		}

		// A fixed second line is appended in every branch.
		msg += "\n인벤토리에서 확인해 보세요!";

		GameManager.Instance.save.SaveItemData ();

		return msg;
	}


}
