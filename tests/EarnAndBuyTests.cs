/*
 * Each test starts a new game through Game, drives it with the input lines a player would send,
 * and checks what named screen objects show (Game.Shows) or reads state through Game.Click,
 * Game.Save and Game.Get. Game.Do also fails the test on any engine error logged during the lines.
 * Gold is often set straight into Click.totalGold just before a purchase, so the price can be
 * checked as the gold left over. Restart quits, reloads the test's own PlayerPrefs file and starts
 * again, so a check made after it shows what was saved. Game.cs turns off parallel runs, and the
 * tests run one at a time on shared static game state.
 */
using System;
using UnityEngine;
using Xunit;

// Jobs 1-9: start, taps, income, CEO, albas, buildings, pictures, companies, cities
public class EarnAndBuyTests
{
	[Fact]
	public void Job01_StartRestoresMoneyIncomeManaAndLevels()
	{
		using (Game game = new Game())
		{
			Game.Click.totalGold = 120;
			game.Do("SetActive.BeggarSet", "UpgradManager.PurchasedUpgrad", "SetActive.CloseMenu",
				"SetActive.AlbaSet", "ItemManager.PurchasedItem1", "SetActive.CloseMenu", "Items.ClickShowAd1");
			// The gold text is taken before the restart and compared right after it, before any
			// wait, because the alba bought above adds income as soon as time passes.
			string gold = CurrencyConverter.Instance.GetCurrencyIntoString(Game.Click.totalGold) + "원";
			game.Restart();
			Assert.Equal(gold, game.Shows("goldDisplay"));
			game.Do("wait 1.1");
			Assert.Equal("2원/클릭", game.Shows("gpc"));
			Assert.Equal("+1원/초", game.Shows("gpsDisplay"));
			Assert.Equal("6개", game.Shows("mana"));
			Assert.Equal("2개", game.Shows("goldenMana"));
			Assert.Equal("Ver. 3.7", game.Shows("version"));
			game.Do("SetActive.BeggarSet");
			Assert.Equal("CEO Lv1", game.Shows("nowInfo"));
			game.Do("SetActive.CloseMenu", "SetActive.AlbaSet");
			Assert.Equal("패셔니스타 Lv1", game.Shows("nowInfo1"));
		}
	}

	[Fact]
	public void Job02_TapPaysTheBuffedGpcShownWithSoundAndScore()
	{
		using (Game game = new Game())
		{
			Game.Click.goldperClick = 100;
			// A tap pays goldperClick raised by the artifact: 100 × (1 + 100 %) = 200, and gold
			// starts at 0, so the total and both displays read 200.
			Game.Save.count20alba1 = 1; // artifact 1: +100 %
			game.Do("Click.Clicked");
			Assert.Equal(200f, Game.Click.totalGold);
			Assert.Equal("200원", game.Shows("goldDisplay"));
			Assert.Equal("200원/클릭", game.Shows("gpc"));
			Assert.Equal("+200", game.Shows("gpcScore"));
			// The tap must also start the coin clip on the scene's AudioSource.
			AudioSource sound = Game.Get<AudioSource>();
			Assert.Equal("beggar_coin", sound.clip.name);
			Assert.True(sound.isPlaying);
		}
	}

	[Fact]
	public void Job03_IncomeAddedEveryFifthOfASecond()
	{
		using (Game game = new Game())
		{
			Game.Click.totalGold = 10;
			// The first alba costs 10 (see Job05) and earns 1 per second, added every 0.2 s: 0.2 s
			// adds 0.2 and 1.2 s in all adds 1.2, compared to 4 decimals to allow for float
			// rounding.
			game.Do("SetActive.AlbaSet", "ItemManager.PurchasedItem1", "SetActive.CloseMenu");
			float gold = Game.Click.totalGold;
			game.Do("wait 0.2");
			Assert.Equal(gold + 0.2f, Game.Click.totalGold, 4);
			game.Do("wait 1");
			Assert.Equal(gold + 1.2f, Game.Click.totalGold, 4);
			Assert.Equal("+1원/초", game.Shows("gpsDisplay"));
		}
	}

	[Fact]
	public void Job04_CeoUpgradeAndMemoryCardAt200()
	{
		using (Game game = new Game())
		{
			Game.Click.totalGold = 300;
			// The first CEO level takes 100 of the 300; after it the next level asks 105 and a tap
			// pays 2.
			game.Do("SetActive.BeggarSet", "UpgradManager.PurchasedUpgrad", "wait 0.2");
			Assert.Equal(200f, Game.Click.totalGold, 1);
			Assert.Equal("CEO Lv1", game.Shows("nowInfo"));
			Assert.Equal("비용: 105 / +2/클릭", game.Shows("itemInfo"));
			Assert.Equal("2원/클릭", game.Shows("gpc"));

			// Setting the count to 199 makes the next purchase reach level 200, which opens the
			// Remember200 story; skipping it leaves the 200 memory card in the card set while the
			// 250 card stays absent.
			Game.Save.ceocount = 199;
			game.Do("UpgradManager.PurchasedUpgrad");
			Assert.Equal("CEO Lv200", game.Shows("nowInfo"));
			Assert.Equal("[daddy1]", game.Shows("daddy1")); // the Remember200 story
			game.Do("Remember200.DaddySkip", "SetActive.Card");
			Assert.Equal("[rememberCard200]", game.Shows("rememberCard200"));
			Assert.Null(game.Shows("rememberCard250"));
		}
	}

	[Fact]
	public void Job05_AlbaHiredUnlocksNextAtTenAwakensAtTwentyAndIsSaved()
	{
		using (Game game = new Game())
		{
			Game.Click.totalGold = 10;
			Game.Click.goldperClick = 100;
			// The first hire costs exactly the 10 gold; goldperClick 100 gives the level-20
			// message below its base of 100, shown rising to 105.
			game.Do("SetActive.AlbaSet", "ItemManager.PurchasedItem1");
			Assert.Equal(0f, Game.Click.totalGold);
			game.Do("wait 0.2");
			Assert.Equal("패셔니스타 Lv1", game.Shows("nowInfo1"));
			Assert.Equal("비용: 11 / 1/초", game.Shows("itemInfo1"));
			Assert.Equal("+1원/초", game.Shows("gpsDisplay"));
			Assert.NotNull(game.Shows("pictureLock"));

			Game.Click.totalGold = 1000;
			// Level 10 lifts the picture lock and shows the next alba's lock; the level-20 message
			// (gpcTxt) is not up yet.
			game.Do(Game.Repeat(9, "ItemManager.PurchasedItem1"));
			Assert.Equal("패셔니스타 Lv10", game.Shows("nowInfo1"));
			Assert.Null(game.Shows("pictureLock"));
			Assert.NotNull(game.Shows("rockerLock"));
			Assert.Null(game.Shows("gpcTxt"));

			// Ten more hires reach level 20; once the message is closed and 0.2 s pass, the main
			// tap display shows the same 105.
			game.Do(Game.Repeat(10, "ItemManager.PurchasedItem1"));
			Assert.Equal("현재 원/클릭 : 100원 -> 105원", game.Shows("gpcTxt"));
			Assert.Equal(" + " + Config.ALBA_KAKSUNG_BUFF_1 + "%", game.Shows("buffTxt"));
			game.Do("Alba20Msg.OnClickCloseBtn", "SetActive.CloseMenu", "wait 0.2");
			Assert.Equal("105원/클릭", game.Shows("gpc"));

			// After the restart the saved level 20 comes back with its own cost and income.
			game.Restart();
			game.Do("SetActive.AlbaSet");
			Assert.Equal("패셔니스타 Lv20", game.Shows("nowInfo1"));
			Assert.Equal("비용: 67 / 20/초", game.Shows("itemInfo1"));
		}
	}

	// buys the first item of a shop: gold paid, its card message; small card, asset and the item shown, also after a restart
	static void BuyFirst(Game game, float cost, string panel, string buy, string cardSet, string smallCard,
		Func<GameObject[]> shown, Func<TotalAsset, GameObject> assetCover)
	{
		// Gold is set to exactly the price, so 0 left proves the full price and no more was paid.
		Game.Click.totalGold = cost;
		game.Do(panel, buy);
		Assert.Equal(0f, Game.Click.totalGold);
		Assert.Equal(cardSet, game.Shows("cardName"));
		game.Do("CardMessage.OnClickClose");
		// The checks run twice, before and after a restart, to show the purchase is saved; shown
		// and assetCover are functions because a restart builds new objects, and Game.Get must
		// find those.
		for (int run = 0; run < 2; run++)
		{
			game.Do("SetActive.Card");
			Assert.Equal("[" + smallCard + "]", game.Shows(smallCard));
			game.Do("SetActive.CloseMenu", "SetActive.Asset");
			// The asset board's cover for this item must be hidden once the item is bought.
			Assert.False(assetCover(Game.Get<TotalAsset>()).activeSelf);
			game.Do("SetActive.CloseMenu", panel);
			Assert.All(shown(), obj => Assert.True(obj.activeSelf, obj.name + " shown"));
			if (run == 0)
				game.Restart();
		}
	}

	[Fact]
	public void Job06_BuildingBought()
	{
		using (Game game = new Game())
		{
			BuyFirst(game, 1e6f, "SetActive.Land", "ItemBuy.JutaekBuy", "BUILDING_1", "landsmallcard1",
				() => new[] { Game.Get<ItemBuy>().jutaekOpen, Game.Get<ItemBuy>().assetJutaek, Game.Get<ItemBuy>().land1 },
				asset => asset.land1Close);
		}
	}

	[Fact]
	public void Job07_PictureBought()
	{
		using (Game game = new Game())
		{
			BuyFirst(game, 1e5f, "SetActive.Picture", "PictureBuy.P1Buy", "PICTURE_1", "picturesmallCard1",
				() => new[] { Game.Get<PictureBuy>().p1Open, Game.Get<PictureBuy>().assetP1, Game.Get<PictureBuy>().PP1 },
				asset => asset.picture1Close);
		}
	}

	[Fact]
	public void Job08_CompanyBoughtAndMnaBuffDoublesGpc()
	{
		using (Game game = new Game())
		{
			BuyFirst(game, 1e11f, "SetActive.Mna", "MnaBuy.M1Buy", "MNA_1", "mnaSmallCard1",
				() => new[] { Game.Get<MnaBuy>().m1Open, Game.Get<MnaBuy>().assetm1, Game.Get<MnaBuy>().Mna1 },
				asset => asset.mna1Close);
			// After the company purchase a tap shows 2 instead of 1, the +100 % M&A buff.
			game.Do("SetActive.CloseMenu", "wait 0.2");
			Assert.Equal("2원/클릭", game.Shows("gpc"));
		}
	}

	[Fact]
	public void Job09_CityBoughtRaisesLevelCostAndIncome()
	{
		using (Game game = new Game())
		{
			// The city opens through the world map and earth; its price is exactly CITY1_COST, so
			// the gold drops to 0.
			Game.Click.totalGold = Config.CITY1_COST;
			game.Do("SetActive.City", "CityBuy.WorldMap", "CityBuy.Earth", "CityBuy.CityBuy1");
			Assert.Equal(0f, Game.Click.totalGold);
			game.Do("wait 0.2");
			CityBuy city = Game.Get<CityBuy>();
			Assert.True(city.WallWorldMap.activeSelf && city.earth.activeSelf && city.WallCity1.activeSelf);
			Assert.Equal("도쿄  Lv1", game.Shows("nowInfo1"));
			Assert.Equal("비용: 1100조  / 10,000,000,000/초", game.Shows("itemInfo1"));
			// The same income appears twice: in full in the item line and in shortened form in the
			// income display.
			Assert.Equal("+100억 원/초", game.Shows("gpsDisplay"));
			Assert.Equal("CITY_1", game.Shows("cardName"));
			game.Do("CardMessage.OnClickClose", "SetActive.Card");
			Assert.Equal("[citysmallcard1]", game.Shows("citysmallcard1"));
		}
	}
}
