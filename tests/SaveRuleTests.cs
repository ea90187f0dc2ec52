using System;
using UnityEngine;
using Xunit;

// Save's rules: prices, income, pet buffs, item data, pause
public class SaveRuleTests
{
	static void Ratio(double expected, double actual)
	{
		Assert.Equal(expected, actual, 4);
	}

	[Fact]
	public void PricesStepByTenPercentAndValuesFromConfigAfterRestart()
	{
		using (Game game = new Game())
		{
			Game.Save.count10 = 10; // lifts the lock of alba 11
			Game.Click.totalGold = 2.2e16f;
			game.Do("SetActive.AlbaSet", "ItemManager.PurchasedItem1", "ItemManager.PurchasedItem1",
				"ItemManager.PurchasedItem11", "ItemManager.PurchasedItem11", "SetActive.CloseMenu",
				"SetActive.City", "CityBuy.CityBuy2", "CityBuy.CityBuy2");
			game.Restart();
			Save save = Game.Save;
			Ratio(12.1, save.cost1);
			Assert.Equal(2, save.tickValue1);
			Ratio(1.21, save.cost11 / Config.ALBA11_COST);
			Assert.Equal(Config.ALBA11_VALUE + Config.ALBA11_VALUE_LEVELUP, save.tickValue11);
			Ratio(1.21, save.costCity2 / Config.CITY2_COST);
			Assert.Equal(Config.CITY2_VALUE + Config.CITY2_VALUE_LEVELUP, save.tickValueCity2);
			Ratio(1, save.costCity1 / Config.CITY1_COST);
			Assert.Equal(0f, save.tickValueCity1);
		}
	}

	[Fact]
	public void IncomePerSecondIsAlbasPlusCitiesAndCatAddsTwentyPercent()
	{
		using (Game game = new Game())
		{
			Game.Save.count10 = 10;
			Game.Save.itemData_Pet[PetList.CAT] = 1;
			Game.Click.totalGold = Config.ALBA11_COST + Config.CITY1_COST;
			game.Do("SetActive.AlbaSet", "ItemManager.PurchasedItem11", "SetActive.CloseMenu", "SetActive.City", "CityBuy.CityBuy1", "SetActive.CloseMenu");
			double income = Config.ALBA11_VALUE + Config.CITY1_VALUE;
			float gold = Game.Click.totalGold;
			game.Do("wait 1");
			Ratio(1, (Game.Click.totalGold - gold) / income);

			game.Do("SetActive.OnClickInventory", "Inventory.OnClickTab4", "TabPet.OnClickRarePet " + PetList.CAT, "Inventory.OnClickClose");
			gold = Game.Click.totalGold;
			game.Do("wait 1");
			Ratio(1 + Config.PET2_ABILITY_ASSET, (Game.Click.totalGold - gold) / income);
		}
	}

	[Fact]
	public void OnlyTheWornPetGivesItsBuff()
	{
		using (Game game = new Game())
		{
			Save save = Game.Save;
			float[] ability = { Config.PET1_ABILITY_GPC, Config.PET2_ABILITY_ASSET, Config.PET3_ABILITY_CONNECT,
				Config.PET4_ABILITY_GOLDEN_MANA, Config.PET5_ABILITY_FAIL, Config.PET6_ABILITY_RARE_ITEM };
			Func<float>[] buff = { save.GetGPCBuffByPet, save.GetAssetBuffByPet, save.GetConnectBuffByPet,
				save.GetGoldenManaBuffByPet, save.GetFailBuffByPet, save.GetRareBuffByPet };
			Assert.Equal(-1, save.pet);
			Assert.All(buff, b => Assert.Equal(0f, b()));
			for (int i = 0; i < 6; i++)
				save.itemData_Pet[i] = 1;
			game.Do("SetActive.OnClickInventory", "Inventory.OnClickTab4");
			for (int pet = 0; pet < 6; pet++)
			{
				game.Do("TabPet.OnClickRarePet " + pet);
				for (int b = 0; b < 6; b++)
					Assert.Equal(b == pet ? ability[b] : 0f, buff[b]());
			}
		}
	}

	[Fact]
	public void ItemDataKeepsCountsBetweenBarsAcrossRestartAndCloudSave()
	{
		using (Game game = new Game())
		{
			Game.Save.itemData_LvUpCoupon[32] = 12;
			Game.Save.itemData_Room[1] = 3;
			Game.Save.itemData_Pet[5] = 1;
			Game.Save.SaveItemData();
			Assert.Equal("0|3|0|0|0|0|0|0|0|0|0", PlayerPrefs.GetString("itemData_Room"));
			Assert.EndsWith("|0|12", PlayerPrefs.GetString("itemData_LvUpCoupon"));
			game.Restart();
			Assert.Equal(12, Game.Save.itemData_LvUpCoupon[32]);
			Assert.Equal(3, Game.Save.itemData_Room[1]);

			string cloud = Game.Get<SaveToCloud>().GetSaveData();
			Assert.Contains("&itemData_Pet|0|0|0|0|0|1&", cloud);
			Game.Save.itemData_Room[1] = 0;
			Game.Save.itemData_Pet[5] = 0;
			Game.Save.SaveItemData();
			Game.Get<SaveToCloud>().Load(cloud);
			game.Do("wait 0.1");
			Assert.Equal(3, Game.Save.itemData_Room[1]);
			Assert.Equal(1, Game.Save.itemData_Pet[5]);
			Assert.Equal(12, Game.Save.itemData_LvUpCoupon[32]);
		}
	}

	[Fact]
	public void NothingIsWrittenWhilePaused()
	{
		using (Game game = new Game())
		{
			game.Do("Click.Clicked");
			Assert.Equal(1f, PlayerPrefs.GetFloat("gold"));
			Game.Save.pause = true;
			Game.Click.totalGold = 1000;
			game.Do("SetActive.AlbaSet", "ItemManager.PurchasedItem1", "wait 0.1");
			Assert.Equal(1f, PlayerPrefs.GetFloat("gold"));
			Assert.Equal(0, PlayerPrefs.GetInt("count1"));
			game.Restart();
			Assert.Equal(0, Game.Save.count1);
			Assert.Equal(1f, Game.Click.totalGold);
		}
	}
}
