using System;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using Xunit;

public class SaveAndServiceTests
{
	// job 16: an hour away with 1원/클릭: 3600 s x 0.02 x 2/3 + 1 = 49원
	[Fact]
	public void OfflineRewardPaysForTheTimeAway()
	{
		using (Game game = new Game())
		{
			game.Restart(() => TimerManager.Instance.SetTimer(NonConnectReward.LAST_CONNECT_TIME, -3600));
			Assert.Equal("접속 보상 받기", game.Shows("rewardBtn"));
			game.Do("NonConnectReward.OnClickConnectReward", "wait 0.3");
			Assert.Null(game.Shows("rewardBtn"));
			Assert.Equal("당신이 없는 동안 거지가 49 원을 벌었습니다!", game.Shows("rewardMessage"));
			Assert.Equal("49원", game.Shows("goldDisplay"));
			game.Do("wait 3");
			Assert.Null(game.Shows("rewardMessage"));
		}
	}

	// job 17: the slot saved to becomes the one played on (its own load button hidden, kept by auto-save);
	// loading another slot auto-saves the played one first, so each slot gives back its progress
	[Fact]
	public void SaveSlotsBringProgressBack()
	{
		using (Game game = new Game())
		{
			game.Do(Game.Repeat(3, "Click.Clicked"));
			game.Do("ObjectManager.ShowMessage SaveOption", "SaveToSlot[1].OnClickSave", "Option.OnClickSaveOK");
			Assert.False(Game.Get<Option>().saveSlot1.loadBtn.gameObject.activeSelf);
			game.Do(Game.Repeat(2, "Click.Clicked"));
			game.Do("SaveToSlot[0].OnClickLoad", "wait 0.3");
			Assert.Null(Game.Get<Option>());
			Assert.Equal("3원", game.Shows("goldDisplay"));
			game.Do("ObjectManager.ShowMessage SaveOption", "SaveToSlot[1].OnClickLoad", "wait 0.3");
			Assert.Equal("5원", game.Shows("goldDisplay"));
		}
	}

	// job 18
	[Fact]
	public void CloudSaveKeepsAndRestoresProgress()
	{
		using (Game game = new Game())
		{
			game.Do(Game.Repeat(3, "Click.Clicked"));
			game.Do("CloudSave.OnClickSave");
			Assert.True(Game.Get<CloudSave>().confirmWin_save.activeSelf);
			game.Do("CloudSave.OnClickConfirmSave", "wait 0.1");
			Assert.False(Game.Get<CloudSave>().confirmWin_save.activeSelf);
			Assert.Matches(@"^\d\d/\d\d/\d{4} \d{1,2}:\d\d:\d\d$", game.Shows("lastSaveTxt"));
			game.Do(Game.Repeat(2, "Click.Clicked"));
			game.Do("CloudSave.OnClickLoad", "CloudSave.OnClickConfirmLoad", "wait 0.3");
			Assert.Equal("3원", game.Shows("goldDisplay"));
		}
	}

	// job 19
	[Fact]
	public void LeaderboardsGetSixScores()
	{
		using (Game game = new Game())
		{
			game.Do(Game.Repeat(120, "Click.Clicked"));
			game.Do("SetActive.AlbaSet", "ItemManager.PurchasedItem1", "LeaderBoard.OnButtonClick");
			UM_GameServiceManager services = SA_Singleton<UM_GameServiceManager>.Instance;
			long[] scores = new long[6];
			for (int i = 0; i < 6; i++)
				scores[i] = services.GetScore("new leaderboard" + (i + 1));
			// digits of 110원, CEO level, mana, golden mana, alba levels, city levels
			Assert.Equal(new long[] { 3, 0, 5, 2, 1, 0 }, scores);
		}
	}

	// job 20
	[Fact]
	public void ShopShowsProductsAndGivesNothingUnpaid()
	{
		using (Game game = new Game())
		{
			game.Do("SetActive.Item", "Market.OpenBuyMsg 0");
			Assert.True(Game.Get<Market>().buyMsg.activeSelf);
			Assert.Equal("₩1,200", game.Shows("buyMsg_cost"));
			Assert.Equal("(마나 50개 증가)", game.Shows("buyMsg_item"));
			game.Do("Market.OnClickBuyOK", "wait 0.1");
			Assert.False(Game.Get<Market>().buyMsg.activeSelf);
			Assert.Equal(5, Game.Click.cash);
			game.Do("Market.OnClickAsk");
			Assert.StartsWith("mailto:help@meldebex.example?subject=", Assert.Single(EngineHost.OpenedURLs));
		}
	}

	// job 21
	[Fact]
	public void ClearAllAndDeletesStartOver()
	{
		using (Game game = new Game())
		{
			game.Do(Game.Repeat(120, "Click.Clicked"));
			game.Do("SetActive.BeggarSet", "UpgradManager.PurchasedUpgrad", "SetActive.BeggarClose", "wait 0.3");
			Assert.Equal(1, Game.Save.ceocount);
			game.Do("DelCeo.CeoDel", "wait 0.3");
			Assert.Equal(0, Game.Save.ceocount);
			Assert.Equal("20원", game.Shows("goldDisplay"));
			game.Do("AllDelete.AllDel", "wait 0.3");
			Assert.Equal("0원", game.Shows("goldDisplay"));

			game.Do(Game.Repeat(2, "Click.Clicked"));
			game.Do("ObjectManager.ShowMessage Restart", "Restart.OnClickClearAll");
			Assert.True(Game.Get<Restart>().clearAllConfirmWin.activeSelf);
			game.Do("Restart.OnClickClearAllConfirmOK", "wait 0.3");
			Assert.Null(Game.Get<Restart>());
			Assert.Equal("0원", game.Shows("goldDisplay"));
			Assert.Equal("5 개", game.Shows("cashCount"));
			game.Restart();
			Assert.Equal("0원", game.Shows("goldDisplay"));
		}
	}

	// job 29
	[Fact]
	public void SecurePrefsKeepValueEncryptedUnderMd5Key()
	{
		using (new Game())
		{
			string md5 = Md5("bestScore");
			SecurePlayerPrefs.SetString("bestScore", "12345", "pw");
			Assert.False(PlayerPrefs.HasKey("bestScore"));
			Assert.DoesNotContain("12345", PlayerPrefs.GetString(md5));
			Assert.True(SecurePlayerPrefs.HasKey("bestScore"));
			Assert.Equal("12345", SecurePlayerPrefs.GetString("bestScore", "pw"));

			// a stored value of "12345" under "pw" (fixed, as the IV of a new one is random)
			PlayerPrefs.SetString(md5, "xBAv3CnuTJDI4sNFaNC8Fw==");
			Assert.Equal("12345", SecurePlayerPrefs.GetString("bestScore", "pw"));
			Assert.Equal("", SecurePlayerPrefs.GetString("bestScore", "wrong"));

			SecurePlayerPrefs.DeleteKey("bestScore");
			Assert.False(SecurePlayerPrefs.HasKey("bestScore"));
			Assert.Equal("", SecurePlayerPrefs.GetString("bestScore", "pw"));
			Assert.Equal("none", SecurePlayerPrefs.GetString("bestScore", "none", "pw"));
		}
	}

	// job 30
	[Fact]
	public void TimerCountsDownOnTheGameClock()
	{
		using (Game game = new Game())
		{
			TimerManager.Instance.SetTimer("testTimer", 30);
			game.Do("wait 10");
			Assert.InRange(TimerManager.Instance.GetTimeSpan("testTimer").TotalSeconds, 19.9, 20.1);
		}
	}

	static string Md5(string text)
	{
		StringBuilder sb = new StringBuilder();
		foreach (byte b in MD5.HashData(Encoding.UTF8.GetBytes(text)))
			sb.Append(b.ToString("X2"));
		return sb.ToString();
	}
}
