using System.Linq;
using UnityEngine;
using Xunit;

// Jobs 10-15: mana skills, ads, treasure goblin and its levels, inventory, dosa; the goblin's rules
public class SkillAndTreasureTests
{
	/// <summary>
	/// Index i is taken to be the slot that FavoriteMenu.OnClickBtn i presses, so the tests depend
	/// on FindAll returning the buttons in slot order.
	/// </summary>
	static FavoriteMenuButton SkillButton(int i)
	{
		return (FavoriteMenuButton)EngineHost.FindAll(typeof(FavoriteMenuButton))[i];
	}

	[Fact]
	public void Job10_ManaSkillsMultiplyClicksForTenSecondsAndSkillBarIsSaved()
	{
		using (Game game = new Game())
		{
			// Skill 0 costs one of the five starting mana and multiplies the 1원 click by ten.
			game.Do("FavoriteMenu.OnClickBtn 0", "wait 1");
			Assert.Equal("10원/클릭", game.Shows("gpc"));
			Assert.Equal("4개", game.Shows("mana"));
			Assert.True(SkillButton(0).disabledBtn.gameObject.activeSelf && SkillButton(0).coolTimeRing.gameObject.activeSelf); // playing
			Assert.True(SkillButton(2).disabledBtn.gameObject.activeSelf && !SkillButton(2).coolTimeRing.gameObject.activeSelf); // disabled
			// At 9.5 s the skill still runs; 1 s more passes its ten seconds.
			game.Do("wait 8.5");
			Assert.Equal("10원/클릭", game.Shows("gpc"));
			game.Do("wait 1");
			Assert.Equal("1원/클릭", game.Shows("gpc"));
			Assert.False(SkillButton(0).disabledBtn.gameObject.activeSelf); // ready

			// Skill 2 costs one of the two golden mana and multiplies the click by a hundred.
			game.Do("FavoriteMenu.OnClickBtn 2", "wait 1");
			Assert.Equal("100원/클릭", game.Shows("gpc"));
			Assert.Equal("1개", game.Shows("goldenMana"));
			game.Do("wait 10");
			Assert.Equal("1원/클릭", game.Shows("gpc"));

			// Whether the skill bar is hidden must survive a restart both ways.
			game.Do("FavoriteMenu.OnClickBtnDown");
			Assert.False(Game.Get<FavoriteMenu>().container_skillBar.activeSelf);
			game.Restart();
			Assert.False(Game.Get<FavoriteMenu>().container_skillBar.activeSelf);
			Assert.True(Game.Get<FavoriteMenu>().btn_up.gameObject.activeSelf);
			game.Do("FavoriteMenu.OnClickBtnUp");
			game.Restart();
			Assert.True(Game.Get<FavoriteMenu>().container_skillBar.activeSelf);
		}
	}

	[Fact]
	public void Job11_AdsGiveManaAndChannelsCountTheirCoolDown()
	{
		using (Game game = new Game())
		{
			// Four ads add one mana each to the starting five, giving nine.
			game.Do("Items.ClickShowAd1", "Items.ClickShowAd2", "Items.ClickShowAd3", "Items.ClickShowAd3_1", "wait 5");
			Assert.Equal("9 개", game.Shows("cashCount"));
			Assert.Equal("9개", game.Shows("mana"));
			for (int i = 1; i <= 4; i++)
				Assert.Matches("^00분 2[0-9]초$", game.Shows("adTimerBtn" + i));
			// Each channel showed 20-29 s left after 5 s; 26 s more ends every cool-down.
			game.Do("wait 26");
			Assert.Equal("동영상 보고 마나 1개 얻기 채널 1", game.Shows("adTimerBtn1"));
			Assert.Equal("채널 4", game.Shows("adTimerBtn4"));
		}
	}

	[Fact]
	public void Job12_TreasureGoblinAppearsPaysTapsAndEndsInABet()
	{
		using (Game game = new Game())
		{
			// Gold is set to exactly the price, so buying must leave 0.
			Game.Click.totalGold = Config.TREASURE_GOBLIN_BUY_COST;
			game.Do("SetActive.Treasure", "TreasureBuy.BuyTreasureGoblin", "SetActive.CloseMenu");
			Assert.Equal(0f, Game.Click.totalGold);
			Assert.Equal(1, PlayerPrefs.GetInt("countTreasure"));
			// Waits up to 120 s for the goblin; its appearance counts one exp.
			for (int s = 0; s < 120 && game.Shows("getGoldText") == null; s++)
				game.Do("wait 1");
			Assert.Equal("보물거지가 나타났습니다! 터치하세요!", game.Shows("getGoldText"));
			Assert.Equal(1, Game.Save.tr_exp);

			// The seed fixes the tap payout at 2원.
			UnityEngine.Random.InitState(1);
			game.Do("TreasureGoblin.OnClickGoblin");
			Assert.Equal("2원", game.Shows("getGoldText"));
			Assert.Equal(2f, Game.Click.totalGold);
			game.Do("wait 12");
			Assert.Null(game.Shows("getGoldText"));
			Assert.NotNull(Game.Get<LuckyMsg>());

			game.Do("LuckyMsg.OnClickUseMana", "wait 1");
			Assert.Null(Game.Get<LuckyMsg>());
			Assert.Equal("4개", game.Shows("mana"));
			UnityEngine.Random.InitState(2);
			game.Do("BetMsg.OnClickCan 1", "wait 5");
			Assert.Equal("축하합니다!", game.Shows("titleMsg"));
			Assert.Equal("마나를 얻었습니다!", game.Shows("resultMsg"));
			game.Do("wait 1");
			Assert.Equal("5개", game.Shows("mana"));
		}
	}

	[Fact]
	public void Job13_GoblinLevelTwoGivesACouponThatIsSaved()
	{
		using (Game game = new Game())
		{
			// Enough exp for level 2, the first level that opens a reward.
			Game.Save.tr_exp = 10;
			game.Do("SetActive.Treasure", "TrLevelBoard.OnClickLvUp");
			Assert.Equal("보물거지 Lv.2", game.Shows("levelTxt"));
			Assert.Equal("보물거지 2레벨 달성!", game.Shows("lvMsg"));
			Assert.Equal("지금부터 보물거지가 / 알바 렙업쿠폰을 드랍합니다!", game.Shows("detailMsg1"));
			UnityEngine.Random.InitState(1);
			game.Do("TrLvUpMsg.OnClickCan 2", "wait 5");
			Assert.Equal("왕5UP 쿠폰을 얻었습니다! / 인벤토리에서 확인해 보세요!", game.Shows("resultMsg"));
			// Coupons are stored three per alba, at alba * 3 + coupon type.
			int king = 8 * 3 + (int)CouponType.CH_5UP;
			Assert.Equal(1, Game.Save.itemData_LvUpCoupon[king]);
			Assert.Equal(1, Game.Save.itemData_LvUpCoupon.Sum());
			game.Restart();
			Assert.Equal(2, Game.Save.tr_level);
			Assert.Equal(1, Game.Save.itemData_LvUpCoupon[king]);
		}
	}

	[Fact]
	public void Job14_InventoryCouponDressBackgroundAndPetAreUsedAndKept()
	{
		using (Game game = new Game())
		{
			Game.Click.totalGold = 10;
			Game.Click.goldperClick = 10;
			Game.Save.itemData_LvUpCoupon[0 * 3 + (int)CouponType.CH_5UP] = 1;
			Game.Save.itemData_Dress[0] = 1;
			Game.Save.itemData_Room[0] = 1;
			Game.Save.itemData_Pet[PetList.DOG] = 1;
			game.Do("SetActive.AlbaSet", "ItemManager.PurchasedItem1", "SetActive.CloseMenu",
				"SetActive.OnClickInventory", "LvUpCoupon.OnClick2Up");
			Assert.Equal("패셔니스타 Lv6 / 레벨업 쿠폰", game.Shows("btnName"));
			Assert.Equal("5 UP / (x0개)", game.Shows("lvUpBtn2"));
			game.Do("Inventory.OnClickTab2", "TabOtjang.OnClickRareOt 0", "Inventory.OnClickTab3", "TabBG.OnClickRareBg 0",
				"Inventory.OnClickTab4", "TabPet.OnClickRarePet 0", "Inventory.OnClickClose", "wait 0.2");
			// The second run repeats the checks after a restart to prove the choices were saved.
			for (int run = 0; run < 2; run++)
			{
				Assert.Equal("[beggar_ot6]", game.Shows("beggar_ot6"));
				Assert.Null(game.Shows("beggar_ot1"));
				Assert.Equal("[bg7]", game.Shows("bg7"));
				Assert.Null(game.Shows("bg1"));
				Assert.Equal("[pet1]", game.Shows("pet1"));
				Assert.Equal("12원/클릭", game.Shows("gpc"));
				Assert.Equal("+6원/초", game.Shows("gpsDisplay"));
				if (run == 0)
				{
					game.Restart();
					game.Do("wait 0.2");
				}
			}
		}
	}

	[Fact]
	public void Job15_DosaUnlockedForGoldUpgradedForManaTapsThenCoolsDown()
	{
		// The debug build is needed for DebugMode to add mana.
		using (Game game = new Game(debugBuild: true))
		{
			Game.Click.totalGold = Config.DOSA_PROXY_BEGGAR_UNLOCK_COST;
			game.Do("DebugMode.OnClickDebugMode", "DebugOption.OnClickManaUp", "DebugOption.OnClickClose",
				"SetActive.Dosa", "Dosa_ProxyBeggar.UnlockProxyBeggar", "Dosa_ProxyBeggar.BuyItem1", "wait 0.5");
			Assert.Equal(0f, Game.Click.totalGold);
			Assert.False(Game.Get<Dosa_ProxyBeggar>().lockProxyBeggar.activeSelf);
			Assert.Equal(5, Game.Click.cash);
			Assert.Equal("초당 터치 수 증가 Lv2", game.Shows("item1Txt"));
			Assert.Equal("20", game.Shows("cost1Txt"));
			Assert.Equal("6회", game.Shows("boardTxt1"));
			Assert.Equal("10초", game.Shows("boardTxt2"));

			game.Do("SetActive.CloseMenu", "wait 1", "FavoriteMenu.OnClickBtn 4", "wait 5");
			// Gold after about half of the ten-second skill; a steady six taps a second should
			// roughly double it by the end.
			float half = Game.Click.totalGold;
			Assert.True(half > 0);
			Assert.Matches("^[45]초$", game.Shows("skill1Btn")); // playing: seconds left
			Assert.Null(game.Shows("coolTimeTxt"));
			game.Do("wait 6");
			float end = Game.Click.totalGold;
			Assert.InRange(end, 1.8f * half, 2.2f * half);
			// Two seconds after the skill ends, no more gold may come in.
			game.Do("wait 2");
			Assert.Equal(end, Game.Click.totalGold);
			Assert.Matches("^09분 5[0-9]초$", game.Shows("skill1Btn"));
			Assert.Matches("^09:5[0-9]$", game.Shows("coolTimeTxt"));
		}
	}

	[Fact]
	public void RareItemModesIndexesAndInventorySlots()
	{
		using (Game game = new Game())
		{
			// Levels 2, 10, 20 and 30 give modes 0-3; any other level gives mode 4.
			int[] levels = { 2, 10, 20, 30, 3, 40 };
			int[] modes = { 0, 1, 2, 3, 4, 4 };
			for (int i = 0; i < levels.Length; i++)
			{
				Game.Save.tr_level = levels[i];
				Assert.Equal(modes[i], RareItem.GetMode());
			}
			UnityEngine.Random.InitState(3);
			// Fifty seeded draws per mode check that each draw stays within its mode's range.
			for (int n = 0; n < 50; n++)
			{
				Game.Save.tr_level = 2;
				Assert.InRange(RareItem.GetItemIdx(false), BonusItem_Rare.COUPON_1UP, BonusItem_Rare.COUPON_10UP);
				Game.Save.tr_level = 10;
				int idx = RareItem.GetItemIdx(false);
				Assert.True(idx >= BonusItem_Rare.DRESS_1 && idx <= BonusItem_Rare.DRESS_5 || idx >= BonusItem_Rare.ROOM_1 && idx <= BonusItem_Rare.ROOM_11, "mode 1: " + idx);
				Game.Save.tr_level = 20;
				Assert.InRange(RareItem.GetItemIdx(false), BonusItem_Rare.PET_1, BonusItem_Rare.PET_6);
			}

			string msg = RareItem.GetRareItem(BonusItem_Rare.COUPON_5UP);
			// The alba is read back from the message prefix to find which coupon slot was filled.
			int alba = Enumerable.Range(0, 11).Last(a => msg.StartsWith(Config.GetAlbaName(a) + "5UP"));
			Assert.Equal(1, Game.Save.itemData_LvUpCoupon[alba * 3 + (int)CouponType.CH_5UP]);
			Assert.Equal(1, Game.Save.itemData_LvUpCoupon.Sum());
			// DRESS_1 + 2 must fill dress slot 2, and ROOM_11 room slot 10.
			Assert.StartsWith("마법사복을(를) 얻었습니다!", RareItem.GetRareItem(BonusItem_Rare.DRESS_1 + 2));
			Assert.Equal(1, Game.Save.itemData_Dress[2]);
			RareItem.GetRareItem(BonusItem_Rare.ROOM_11);
			Assert.Equal(1, Game.Save.itemData_Room[10]);
			RareItem.GetRareItem(BonusItem_Rare.PET_1 + PetList.GORILLA);
			Assert.Equal(1, Game.Save.itemData_Pet[PetList.GORILLA]);
			// Pets are saved as six values joined by "|", with GORILLA in the last place.
			Assert.Equal("0|0|0|0|0|1", PlayerPrefs.GetString("itemData_Pet"));
		}
	}

	[Fact]
	public void GoblinLevelUpNeedsConfigExpAndOpensRewardAtBonusLevels()
	{
		using (Game game = new Game())
		{
			game.Do("SetActive.Treasure");
			int[] from = { 1, 2, 9, 19, 29, 30 };
			foreach (int lv in from)
			{
				Game.Save.tr_level = lv;
				// One exp over the need must carry over and be saved as 1.
				Game.Save.tr_exp = Config.GetTrExpLvUp(lv) + 1;
				game.Do("TrLevelBoard.OnClickLvUp");
				Assert.Equal(lv + 1, Game.Save.tr_level);
				Assert.Equal(1, PlayerPrefs.GetInt("tr_exp"));
				bool bonus = lv + 1 == 2 || lv + 1 == 10 || lv + 1 == 20 || lv + 1 == 30;
				Assert.Equal(bonus, Game.Get<TrLvUpMsg>() != null);
				game.Do("TrLvUpMsg.OnClickClose");
			}
			// At level 31 the need is 11, so the 1 exp left keeps the button off.
			Assert.Equal(10, Config.GetTrExpLvUp(30));
			Assert.Equal(11, Config.GetTrExpLvUp(31));
			Assert.Equal("보물거지 Lv.31", game.Shows("levelTxt"));
			Assert.Equal("1/11 회 출현", game.Shows("expTxt"));
			Assert.False(Game.Get<TrLevelBoard>().lvUpBtn.enabled);
		}
	}

	// one bet: BetMsg opened as LuckyMsg opens it, can 1 tapped with the seed fixed
	static void Bet(Game game, int seed)
	{
		// Closes any open bet so that the message is opened fresh.
		game.Do("BetMsg.OnClickClose", "ObjectManager.ShowMessage " + PrefebList.TgBetMsg);
		UnityEngine.Random.InitState(seed);
		game.Do("BetMsg.OnClickCan 1", "wait 5");
	}

	[Fact]
	public void BetOddsAndFailJackpotCombo()
	{
		using (Game game = new Game())
		{
			// seeds chosen by trying: the first draw picks the can's item, the second decides the other two cans
			Bet(game, 154); // 0.18: a fail, the other cans fail too
			Assert.Equal("와우..?", game.Shows("titleMsg"));
			Assert.Equal(1, Game.Save.failJackpot);
			Assert.Equal(1, Game.Save.failJackpotCombo);
			Bet(game, 914); // 0.22: again
			Assert.Equal("와우!!", game.Shows("titleMsg"));
			Assert.Equal(2, Game.Save.failJackpotCombo);
			Assert.Equal(2, Game.Save.failJackpotComboMax);
			Bet(game, 3862); // 0.333: coins (fail odds 0.12-0.32)
			Assert.Equal("축하합니다!", game.Shows("titleMsg"));
			Assert.EndsWith("원을 얻었습니다!", game.Shows("resultMsg"));
			Assert.Equal(0, Game.Save.failJackpotCombo);
			Assert.Equal(2, Game.Save.failJackpot);

			// Parrot raises the upper fail bound from 0.32 to 0.36, so 0.333 becomes a fail.
			Game.Save.pet = PetList.PARROT; // fail odds 0.12-0.36: the same draw is now a fail jackpot
			game.Do("BetMsg.OnClickClose", "ObjectManager.ShowMessage " + PrefebList.TgBetMsg, "wait 0.1");
			Assert.StartsWith("펫의 효과로 인해 꽝잭팟이 나올 확률이", game.Shows("resultMsg"));
			UnityEngine.Random.InitState(3862);
			game.Do("BetMsg.OnClickCan 1", "wait 5");
			Assert.Equal("와우..?", game.Shows("titleMsg"));
			// The fail count and best combo must survive a restart.
			game.Restart();
			Assert.Equal(3, Game.Save.failJackpot);
			Assert.Equal(2, Game.Save.failJackpotComboMax);

			Bet(game, 246); // 0.24: a fail, but the second draw (0.998) leaves the other cans open: a plain fail
			Assert.Equal("이런!", game.Shows("titleMsg"));
			Assert.Equal(3, Game.Save.failJackpot);
		}
	}
}
