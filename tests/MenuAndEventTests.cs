/*
 * Tests of sound, menus and the back key, debug options, events and promotions, story cards,
 * purchase cards and buff boards, each on a new Game with its own PlayerPrefs file. Input lines
 * name a class and method, or are 'wait', 'back' or 'quit'; checks read screen text, found
 * components and EngineHost records such as HasQuit and OpenedURLs. Game.Get giving null means the
 * popup holding that component has closed. Several tests restart to show that rewards and unlocks
 * are saved and not paid twice.
 */
using UnityEngine;
using Xunit;

public class MenuAndEventTests
{
	// job 22
	[Fact]
	public void SoundButtonTurnsSoundOffAndOn()
	{
		using (Game game = new Game())
		{
			// Game.Start sets AudioListener.volume to 1 at each start, so the first click mutes to
			// 0 and the second brings back 1; the message board clears itself within 1.1 s.
			game.Do("SoundManager.OnClickSoundBtn");
			Assert.Equal(0f, AudioListener.volume);
			Assert.Equal("소리를 껐습니다", game.Shows("messageBoard"));
			game.Do("wait 1.1");
			Assert.Null(game.Shows("messageBoard"));
			game.Do("SoundManager.OnClickSoundBtn");
			Assert.Equal(1f, AudioListener.volume);
			Assert.Equal("소리를 켰습니다", game.Shows("messageBoard"));
		}
	}

	// job 23
	[Fact]
	public void MenusOpenAndCloseAndBackAsksToQuit()
	{
		using (Game game = new Game())
		{
			// The menu is fetched once; this test never restarts, so the reference stays the live
			// one.
			SetActive menu = Game.Get<SetActive>();
			game.Do("SetActive.AlbaSet");
			Assert.True(menu.alba.activeSelf);
			Assert.False(menu.mainMenu.activeSelf);
			game.Do("SetActive.AlbaClose");
			Assert.False(menu.alba.activeSelf);
			Assert.True(menu.mainMenu.activeSelf);

			// Back closes the topmost thing first: the Restart message, then the Land panel; each
			// back gets 0.1 s before the check.
			game.Do("SetActive.Land", "ObjectManager.ShowMessage Restart", "back", "wait 0.1");
			Assert.Null(Game.Get<Restart>());
			Assert.True(menu.land.activeSelf);
			game.Do("back", "wait 0.1");
			Assert.False(menu.land.activeSelf);
			Assert.True(menu.mainMenu.activeSelf);
			Assert.Null(Game.Get<ConfirmQuit>());
			// Back on the main menu opens ConfirmQuit; Cancel only closes it, and only Quit sets
			// EngineHost.HasQuit.
			game.Do("back", "wait 0.1");
			Assert.NotNull(Game.Get<ConfirmQuit>());
			game.Do("ConfirmQuit.OnClickCancel");
			Assert.Null(Game.Get<ConfirmQuit>());
			Assert.False(EngineHost.HasQuit);
			game.Do("back", "ConfirmQuit.OnClickQuit");
			Assert.True(EngineHost.HasQuit);
		}
	}

	// job 24
	[Fact]
	public void DebugOptionsChangeWhatTheyName()
	{
		// debugBuild sets MainPlayScene.DebugBuild; the second Game below leaves it false to show
		// the debug options stay shut.
		using (Game game = new Game(debugBuild: true))
		{
			game.Do("DebugMode.OnClickDebugMode", "DebugOption.OnClickMoney100zo", "wait 0.3");
			Assert.Equal("100조 원", game.Shows("goldDisplay"));
			game.Do("DebugOption.OnClickMoneyUp", "DebugOption.OnClickManaUp", "DebugOption.OnClickTreasureExpUp",
				"DebugOption.OnClickAllPet", "DebugOption.OnClickAllDress", "DebugOption.OnClickAllCoupon", "wait 0.3");
			Assert.Equal("200조 원", game.Shows("goldDisplay"));
			Assert.Equal("15 개", game.Shows("cashCount"));
			Assert.Equal(5000, Game.Save.tr_exp);
			// Pet and dress ownership is checked as saved strings: six pets and five dresses, each
			// marked 1.
			Assert.Equal("1|1|1|1|1|1", PlayerPrefs.GetString("itemData_Pet"));
			Assert.Equal("1|1|1|1|1", PlayerPrefs.GetString("itemData_Dress"));
			Assert.Equal(100, Game.Save.GetAlbaLvUpCoupon(10, 2));
			// A used dosa count and a 600 s cooldown are set first so the resets have something to
			// undo: the count returns to 1 and the cooldown to 0 or less.
			Game.Save.countDosa1 = 4;
			TimerManager.Instance.SetTimer(TimerCode.CoolTime_1, 600);
			game.Do("DebugOption.OnClickDosaReset", "DebugOption.OnClickDosaCooltimeReset", "DebugOption.OnClickTreasureNoCooltime", "wait 1.1");
			Assert.Equal(1, PlayerPrefs.GetInt("countDosa1"));
			Assert.True(TimerManager.Instance.GetTimeSpan(TimerCode.CoolTime_1).TotalSeconds <= 0);
			Assert.True(GameManager.Instance.treasureGoblin.IS_PLAYING);
			// PetMaxPower writes Config statics that outlive this Game and would change later
			// tests in the same process; they are saved first and put back in finally, even when
			// the assertion fails.
			float petGpc = Config.PET1_ABILITY_GPC, petAsset = Config.PET2_ABILITY_ASSET, petConnect = Config.PET3_ABILITY_CONNECT;
			float petGoldenMana = Config.PET4_ABILITY_GOLDEN_MANA, petFail = Config.PET5_ABILITY_FAIL, petRare = Config.PET6_ABILITY_RARE_ITEM;
			try
			{
				game.Do("DebugOption.OnClickPetMaxPower");
				Assert.Equal(9999f, Config.PET3_ABILITY_CONNECT);
			}
			finally
			{
				Config.PET1_ABILITY_GPC = petGpc; Config.PET2_ABILITY_ASSET = petAsset; Config.PET3_ABILITY_CONNECT = petConnect;
				Config.PET4_ABILITY_GOLDEN_MANA = petGoldenMana; Config.PET5_ABILITY_FAIL = petFail; Config.PET6_ABILITY_RARE_ITEM = petRare;
			}
			game.Do("DebugOption.OnClickClose");
			Assert.Null(Game.Get<DebugOption>());
		}
		// Without debugBuild the debug button opens nothing, and calling OnClickMoney100zo
		// directly still leaves the gold at 0원.
		using (Game game = new Game())
		{
			game.Do("DebugMode.OnClickDebugMode");
			Assert.Null(Game.Get<DebugOption>());
			GameManager.Instance.DebugMode.debugOption.OnClickMoney100zo();
			game.Do("wait 0.3");
			Assert.Equal("0원", game.Shows("goldDisplay"));
		}
	}

	// job 25
	[Fact]
	public void EventsAndPromotionsRewardOnceAndOpenLinks()
	{
		using (Game game = new Game())
		{
			EventCard evt = Game.Get<EventCard>();
			// Each Next hides its card and shows the following one; after the seventh, cash stands
			// at 105 and BOSANG_V37 is stored as 1.
			game.Do("EventCard.StartEvent", "EventCard.OnClickNext1");
			Assert.False(evt.eventCard1.activeSelf);
			Assert.True(evt.eventCard2.activeSelf);
			game.Do("EventCard.OnClickNext2", "EventCard.OnClickNext3", "EventCard.OnClickNext4", "EventCard.OnClickNext5",
				"EventCard.OnClickNext6", "EventCard.OnClickNext7");
			Assert.False(evt.eventCard7.activeSelf);
			Assert.Equal(105, Game.Click.cash);
			Assert.Equal(1, PlayerPrefs.GetInt(EventCard.BOSANG_V37));

			// The PopupXmasPresent popup is up at start; taking the present and confirming shows
			// its message, 1.1 s later the banner appears, and OK hides it.
			PopupXmasPresent xmas = Game.Get<PopupXmasPresent>();
			Assert.True(xmas.popupImg.activeSelf);
			game.Do("PopupXmasPresent.OnClickGetPresent", "PopupXmasPresent.OnClickYes");
			Assert.True(xmas.getMsg.activeSelf);
			game.Do("wait 1.1");
			Assert.True(Game.Get<BannerPopUp>().contents.activeSelf);
			game.Do("BannerPopUp.OnClickOk");
			Assert.False(Game.Get<BannerPopUp>().contents.activeSelf);

			Game.Click.totalGold = 100;
			// From 100 gold the four buttons leave 150, super cash reaches 14, and each button's
			// link is recorded in click order.
			game.Do("Items.Rate", "Items.FriendSoge", "Items.OnClickLikeFacebook", "Items.OnClickLinkSanta");
			Assert.Equal(150f, Game.Click.totalGold);
			Assert.Equal(2 + 5 + 5 + 1 + 1, Game.Click.cash_super);
			Assert.Equal(new[] { "market://details?id=com.meldebex.ticklewar", "market://details?id=com.meldebex.BeggarKing",
				"https://www.facebook.com/meldebexgames/", "market://details?id=com.meldebex.Santa" }, EngineHost.OpenedURLs);

			// After the restart nothing is paid again: both popups stay hidden, the used link
			// buttons are covered, and both kinds of cash keep 14 and 105.
			game.Restart();
			game.Do("wait 1.1");
			// Items is fetched after the restart, since objects found before it belong to the run
			// that quit.
			Items items = Game.Get<Items>();
			Assert.False(Game.Get<PopupXmasPresent>().popupImg.activeSelf);
			Assert.False(Game.Get<BannerPopUp>().contents.activeSelf);
			Assert.True(items.friendClose.activeSelf);
			Assert.True(items.likeFacebookClose.activeSelf);
			Assert.True(items.linkSantaClose.activeSelf);
			Assert.Equal(14, Game.Click.cash_super);
			Assert.Equal(105, Game.Click.cash);
			game.Do("EventCard.StartEvent");
			// Assert.Multiple runs both checks and reports every failure: the event must not start
			// again, and the rate button must be covered like the other three.
			Assert.Multiple(
				() => Assert.False(Game.Get<EventCard>().eventCard1.activeSelf),   // the event (and its reward) once
				() => Assert.True(items.rateClose.activeSelf));                    // the rate button covered as the others
		}
	}

	// job 26
	[Fact]
	public void StoryCardStepsPageByPageAndSkipCloses()
	{
		using (Game game = new Game())
		{
			// The story shows one page at a time: Next swaps page 1 for page 2, and Skip removes
			// the Remember250 component along with its page.
			game.Do("ObjectManager.ShowMessage Remember250");
			Assert.Equal("[school1]", game.Shows("school1"));
			game.Do("Remember250.School1Next");
			Assert.Null(game.Shows("school1"));
			Assert.Equal("[school2]", game.Shows("school2"));
			game.Do("Remember250.SchoolSkip");
			Assert.Null(Game.Get<Remember250>());
			Assert.Null(game.Shows("school2"));
		}
	}

	// job 27
	[Fact]
	public void PurchaseShowsCardMessageAndCardCollection()
	{
		using (Game game = new Game())
		{
			// 2e6 is more than the 1e6 the first building costs in Job06, so the gold left is not
			// checked; only the card message, the one small card and its keeping across a restart
			// are.
			Game.Click.totalGold = 2e6f;
			game.Do("SetActive.Land", "ItemBuy.JutaekBuy");
			Assert.Equal("BUILDING_1", game.Shows("cardName"));
			game.Do("CardMessage.OnClickClose");
			Assert.Null(game.Shows("cardName"));
			game.Do("SetActive.Card");
			Assert.Equal("[landsmallcard1]", game.Shows("landsmallcard1"));
			Assert.Null(game.Shows("landsmallcard2"));
			game.Restart();
			game.Do("SetActive.Card");
			Assert.Equal("[landsmallcard1]", game.Shows("landsmallcard1"));
		}
	}

	// job 28: 1원/클릭 x (1 + 5 % alba 20) x (1 + 100 % artifact) x (1 + 100 % M&A) = 4.2원
	[Fact]
	public void BuffBoardsShowTheBuffThatAppliesNow()
	{
		using (Game game = new Game())
		{
			// Before any buff the board shows the bare 1 per tap and no pet line.
			game.Do("SetActive.Asset");
			Assert.Equal("현재 원/클릭 : 1원", game.Shows("gpcText"));
			Assert.Null(game.Shows("buffPetTxt"));
			game.Do("SetActive.AssetClose");

			// 1.001e11 pays the first company (1e11, as in Job08) and leaves 1e8 for the 20 hires.
			Game.Click.totalGold = 1.001e11f;
			game.Do("SetActive.Mna", "MnaBuy.M1Buy", "CardMessage.OnClickClose", "SetActive.MnaClose", "SetActive.AlbaSet");
			game.Do(Game.Repeat(20, "ItemManager.PurchasedItem1"));
			Assert.Equal("현재 원/클릭 : 1원 -> 2원", game.Shows("gpcTxt"));
			Assert.Equal(" + 5%", game.Shows("buffTxt"));
			game.Do("Alba20Msg.OnClickCloseBtn", "SetActive.AlbaClose");
			// The artifact count and the cat are written straight into Save instead of earned in
			// play.
			Game.Save.count20alba1 = 1;
			Game.Save.SavePet(PetList.CAT);

			// Only the first alba-20 image is white and only the first artifact is unlocked.
			game.Do("SetActive.Alba20Set");
			Assert.Equal(Color.white, Game.Get<Alba20Buff>().alba1Img.color);
			Assert.NotEqual(Color.white, Game.Get<Alba20Buff>().alba2Img.color);
			Assert.False(Game.Get<Artifact>().artifact1Lock.activeSelf);
			Assert.True(Game.Get<Artifact>().artifact2Lock.activeSelf);
			game.Do("SetActive.Alba20Close", "SetActive.Asset");
			// The 4.2 from the formula above is shown as 4원; the boards read 5 %, 100 %, 100 % and
			// 0 %.
			Assert.Equal("현재 원/클릭 : 1원 -> 4원", game.Shows("gpcText"));
			Assert.Equal(new[] { "+ 5 %", "+ 100 %", "+ 100 %", "+ 0 %" },
				new[] { game.Shows("buff1Text"), game.Shows("buff2Text"), game.Shows("buff3Text"), game.Shows("buff4Text") });
			Assert.Equal(Color.white, Game.Get<MnaBuff>().mna1Img.color);
			Assert.NotEqual(Color.white, Game.Get<MnaBuff>().mna2Img.color);
			// The pet line, absent at the first look, appears once the cat is saved.
			Assert.Equal("+20 %", game.Shows("buffPetTxt"));
		}
	}
}
