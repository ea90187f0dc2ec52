/*
 * Everything is created under one root Canvas, and prefabs are built as separate root objects, so
 * the order of steps in Build matters. SceneFill.Fill runs first and supplies the objects behind
 * fields left unset here. SetInspectorValues then writes colours by reflection, and SetStartStates
 * hides objects reached through fields that Fill populated. Get<T> looks components up through
 * EngineHost.SceneObjects, and Resources.Register stores each prefab under "Prefebs/" plus its
 * code. RegisterStore finally registers five consumable products with UM_InAppPurchaseManager.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

// Builds the game's main scene "mainPlay" in code, as the Unity editor's scene and prefabs would:
// the game's components on their objects, the inspector values they read, each object's state at start,
// and the prefabs that ObjectManager.ShowMessage opens. Fields left unset are filled by the stand-in
// engine's SceneFill (blank objects with the parts the code asks of them).
public static class MainPlayScene
{
	public const string NAME = "mainPlay";
	/// <summary>
	/// Written into apkVersion.versionName on the GameManager object during Build.
	/// </summary>
	public const string VERSION = "3.7";

	// inspector value of DebugMode (on for a developer build: `dotnet run --project example -- --debug`)
	public static bool DebugBuild;

	/// <summary>
	/// SetInspectorValues writes this colour into any public Color field named "standard" or
	/// "btnColor".
	/// </summary>
	static readonly Color STANDARD = new Color(0.8f, 0.8f, 0.8f, 1f);
	/// <summary>
	/// SetInspectorValues writes this colour into any public Color field named "affordable".
	/// </summary>
	static readonly Color AFFORDABLE = new Color(1f, 0.9f, 0.3f, 1f);

	/// <summary>
	/// The order is fixed. The hierarchy is built first, then Fill, then the inspector values, then
	/// the start states, and the prefabs and store come last. The start states read fields that
	/// only exist after Fill.
	/// </summary>
	public static void Build()
	{
		GameObject canvas = Obj("Canvas", null);

		// GameManager and what it finds on its own object
		GameObject gm = Obj("GameManager", canvas);
		gm.AddComponent<GameManager>();
		gm.AddComponent<ObjectManager>();
		gm.AddComponent<AdManager>();
		DebugMode debugMode = gm.AddComponent<DebugMode>();
		// DebugBuild is read here only once, so it has to be set before Build runs; Program sets
		// it from "--debug" before Player.Start.
		debugMode.IS_DEBUG_MODE = DebugBuild;
		gm.AddComponent<AchievementNotify>();
		gm.AddComponent<apkVersion>().versionName = VERSION;

		Obj("Save", canvas).AddComponent<Save>();
		Obj("CurrencyConverter", canvas).AddComponent<CurrencyConverter>();
		Obj("ScreenSize", canvas).AddComponent<ScreenSize>();
		Obj("TapjoyManager", canvas).AddComponent<TapjoyManager>();
		Obj("MenuController", canvas).AddComponent<MenuController>();
		Obj("LeaderBoard", canvas).AddComponent<LeaderBoard>();
		Obj("Exitgame", canvas).AddComponent<Exitgame>();
		Obj("DelCeo", canvas).AddComponent<DelCeo>();
		Obj("AllDelete", canvas).AddComponent<AllDelete>();

		GameObject sound = Obj("Sound", canvas);
		sound.AddComponent<AudioSource>();
		SoundManager soundMgr = sound.AddComponent<SoundManager>();
		// Each clip's position in this array is its index in sound. Clip only creates a new
		// AudioClip and names it.
		soundMgr.sound = new AudioClip[] { Clip("beggar_coin"), Clip("click"), Clip("treasure_click"), Clip("treasure_appear") };

		// 메시지 창: 프리팹이 열리는 곳과 창들
		GameObject messagesObj = Obj("Messages", canvas);
		Messages messages = messagesObj.AddComponent<Messages>();
		// The container is a child of Messages, so anything placed in it follows that object's
		// active state.
		messages.prefebContainer = Obj("prefebContainer", messagesObj);
		NonConnectReward reward = Obj("NonConnectReward", canvas).AddComponent<NonConnectReward>();
		// NonConnectReward sits on its own object under the Canvas, but its reward window is
		// created inactive under Messages.
		reward.rewardSet = Obj("rewardSet", messagesObj, false);
		Component<Text>("rewardBtn", reward.rewardSet).text = "접속 보상 받기";
		// Board returns an inactive object that holds a Text child of the same name.
		reward.messageBoard = Board("rewardMessage", messagesObj);
		CloudSave cloudSave = Obj("CloudSave", canvas).AddComponent<CloudSave>();
		cloudSave.gameObject.AddComponent<SaveToCloud>();
		cloudSave.confirmWin_save = Obj("confirmWin_save", messagesObj, false);
		cloudSave.confirmWin_load = Obj("confirmWin_load", messagesObj, false);

		// 거지 화면
		GameObject beggar = Obj("Beggar", canvas);
		beggar.AddComponent<Click>();
		beggar.AddComponent<GoldPerSec>();
		beggar.AddComponent<Items>();
		GameObject version = Obj("version", beggar);
		version.AddComponent<Text>();
		version.AddComponent<ShowVersion>();
		Obj("Otjang", beggar).AddComponent<Otjang>();
		BG bg = Obj("Background", beggar).AddComponent<BG>();
		// There are 17 entries, and entry i is named "bg" + (i + 1), so BG.SetBG(n) shows bgList[n
		// - 1]. For example, i = 0 gives the object "bg1" with the label "[bg1]". All of them
		// start active.
		bg.bgList = new GameObject[17];
		for (int i = 0; i < bg.bgList.Length; i++)
		{
			bg.bgList[i] = Obj("bg" + (i + 1), bg.gameObject);
			Component<Text>("bg" + (i + 1), bg.bgList[i]).text = "[bg" + (i + 1) + "]";
		}
		Obj("PetContainer", beggar).AddComponent<PetContainer>();
		Obj("Dosa", beggar).AddComponent<Dosa>();
		// The object is created inactive, so the sprite stays hidden until game code turns it on.
		Obj("DosaSprite", beggar, false).AddComponent<Dosa_Sprite>();
		GameObject goblin = Obj("TreasureGoblin", beggar);
		goblin.AddComponent<Animator>();
		goblin.AddComponent<TreasureGoblin>();
		Obj("TreasureGoblinBoard", beggar, false).AddComponent<TreasureGoblinMessage>();
		Obj("Alba20Msg", canvas, false).AddComponent<Alba20Msg>();
		Obj("EventCard", canvas).AddComponent<EventCard>();
		Obj("PopupXmasPresent", canvas).AddComponent<PopupXmasPresent>();
		Obj("BannerPopUp", canvas).AddComponent<BannerPopUp>();
		Obj("DebugOption", canvas, false).AddComponent<DebugOption>();

		// 메뉴
		SetActive menu = Obj("SetActive", canvas).AddComponent<SetActive>();
		menu.mainMenu = Obj("mainMenu", canvas);
		GameObject fMenu = Obj("FavoriteMenu", canvas);
		menu.fMenu = fMenu.AddComponent<FavoriteMenu>();
		menu.fMenu.container_skillBar = Obj("container_skillBar", fMenu);
		// Five buttons are created, and each FavoriteMenuButton is given its position 0 to 4 as
		// btnIdx.
		for (int i = 0; i < 5; i++)
		{
			GameObject btn = Obj("skillBtn" + i, menu.fMenu.container_skillBar);
			btn.AddComponent<Image>();
			btn.AddComponent<Button>();
			btn.AddComponent<FavoriteMenuButton>().btnIdx = i;
		}

		// Panel creates the object inactive, so every menu panel starts hidden along with its
		// children.
		menu.beggar = Panel("beggarPanel", canvas);
		GameObject upgrade = Obj("Upgrade", menu.beggar);
		upgrade.AddComponent<Image>();
		UpgradManager upgradManager = upgrade.AddComponent<UpgradManager>();
		upgradManager.itemName = "CEO";
		upgradManager.clickName = "+";

		menu.alba = Panel("albaPanel", canvas);
		Obj("ItemManager", menu.alba).AddComponent<ItemManager>();
		menu.alba20 = Panel("alba20Panel", canvas);
		Obj("Alba20", menu.alba20).AddComponent<Alba20>();
		Obj("Alba20Buff", menu.alba20).AddComponent<Alba20Buff>();
		Obj("Artifact", menu.alba20).AddComponent<Artifact>();
		menu.land = Panel("landPanel", canvas);
		Obj("ItemBuy", menu.land).AddComponent<ItemBuy>();
		menu.asset = Panel("assetPanel", canvas);
		Obj("TotalAsset", menu.asset).AddComponent<TotalAsset>();
		Obj("TotalBuffBoard", menu.asset).AddComponent<TotalBuffBoard>();
		Obj("MnaBuff", menu.asset).AddComponent<MnaBuff>();
		Obj("AssetBuffPet", menu.asset).AddComponent<AssetBuffPet>();
		menu.picture = Panel("picturePanel", canvas);
		Obj("PictureBuy", menu.picture).AddComponent<PictureBuy>();
		menu.mna = Panel("mnaPanel", canvas);
		Obj("MnaBuy", menu.mna).AddComponent<MnaBuy>();
		menu.city = Panel("cityPanel", canvas);
		Obj("CityBuy", menu.city).AddComponent<CityBuy>();
		menu.item = Panel("itemPanel", canvas);
		GameObject market = Obj("Market", menu.item);
		market.AddComponent<Market>();
		// MarketBuyItem indexes 0 to 4 follow the same order as the products registered in
		// RegisterStore.
		for (int i = 0; i < 5; i++)
		{
			Obj("MarketBuyItem" + i, market).AddComponent<MarketBuyItem>().buyItemIdx = i;
		}
		menu.card = Panel("cardPanel", canvas);
		Obj("Card", menu.card).AddComponent<Card>();
		menu.otjang = Panel("otjangPanel", canvas);
		menu.bg = Panel("bgPanel", canvas);
		menu.treasure = Panel("treasurePanel", canvas);
		Obj("TreasureBuy", menu.treasure).AddComponent<TreasureBuy>();
		Obj("TrLevelBoard", menu.treasure).AddComponent<TrLevelBoard>();
		menu.dosa = Panel("dosaPanel", canvas);
		Obj("ProxyBeggar", menu.dosa).AddComponent<Dosa_ProxyBeggar>();

		// Fill has to run before the next two calls. SetStartStates reads fields such as
		// Items.iconGpc that Build never assigns, so without Fill those fields would be null.
		SceneFill.Fill(canvas);
		// This call only walks the Canvas tree, so the prefabs built later in RegisterPrefabs do
		// not get these colours.
		SetInspectorValues(canvas);
		SetStartStates();

		RegisterPrefabs();
		RegisterStore();
	}

	// 스토어 설정: IAPManager의 상품 (MarketBuyItem 0~4의 순서)
	static void RegisterStore()
	{
		Product(IAPManager.MANA_1, "마나 50", "(마나 50개 증가)", "₩1,200");
		Product(IAPManager.MANA_2, "마나 100", "(마나 100 + 보너스 20개 추가지급)", "₩2,500");
		Product(IAPManager.MANA_3, "마나 500", "(마나 500 + 보너스 100개 추가지급)", "₩12,000");
		Product(IAPManager.GOLDEN_MANA_1, "황금 마나 50", "(황금마나 50개 증가)", "₩5,900");
		Product(IAPManager.GOLDEN_MANA_2, "황금 마나 100", "(황금마나 100 + 보너스10개 추가지급)", "₩11,000");
	}

	static void Product(string id, string title, string desc, string price)
	{
		// Every product is consumable and uses the same id on Android, iOS and WP8.
		UM.UM_InAppPurchaseManager.RegisterProduct(new UM.UM_InAppProduct { id = id, IsConsumable = true, Title = title,
			Description = desc, LocalizedPrice = price, AndroidId = id, IOSId = id, WP8Id = id });
	}

	// 색, 이름 같은 인스펙터 값
	static void SetInspectorValues(GameObject root)
	{
		// Passing true includes inactive objects, so components on hidden panels are coloured as
		// well.
		foreach (MonoBehaviour mb in root.GetComponentsInChildren<MonoBehaviour>(true))
		{
			Type t = mb.GetType();
			SetIfField(mb, t, "standard", STANDARD);
			SetIfField(mb, t, "affordable", AFFORDABLE);
			SetIfField(mb, t, "btnColor", STANDARD);
		}
	}

	static void SetIfField(object target, Type t, string name, object value)
	{
		// GetField(name) finds public fields only. The exact type check means a field with the
		// same name but another type is left unchanged.
		var f = t.GetField(name);
		if (f != null && f.FieldType == value.GetType())
			f.SetValue(target, value);
	}

	// 처음에 숨겨진 것들 (코드가 보여주기만 하는 것)
	static void SetStartStates()
	{
		// Each lookup returns the first matching component in the order EngineHost.SceneObjects
		// lists objects. Every object passed to Hide is then deactivated.
		Items items = Get<Items>();
		Hide(items.iconGpc, items.iconGps);
		NonConnectReward reward = Get<NonConnectReward>();
		Hide(reward.messageBoard, reward.buffPet);
		Hide(Get<SoundManager>().messageBoard);
		Dosa_Sprite dosaSprite = Get<Dosa_Sprite>();
		Hide(dosaSprite.BeggarRich);
		DebugMode debugMode = Get<DebugMode>();
		Hide(debugMode.debugOptionBtn);
		EventCard evt = Get<EventCard>();
		Hide(evt.eventCard1, evt.eventCard2, evt.eventCard3, evt.eventCard4, evt.eventCard5, evt.eventCard6, evt.eventCard7);
		PopupXmasPresent xmas = Get<PopupXmasPresent>();
		Hide(xmas.popupImg, xmas.confirmWin1, xmas.confirmWin2, xmas.getMsg);
		Market market = Get<Market>();
		Hide(market.buyMsg);
		CityBuy city = Get<CityBuy>();
		Hide(city.WallWorldMap, city.earth, city.WallCity1, city.WallCity2, city.WallCity3, city.WallCity4, city.WallCity5, city.WallCity6, city.WallCity7);
		ItemBuy land = Get<ItemBuy>();
		Hide(land.jutaekOpen, land.assetJutaek, land.aptOpen, land.assetApt, land.sangaOpen, land.assetSanga,
			land.building5Open, land.assetBuilding5, land.building10Open, land.assetBuilding10,
			land.building20Open, land.assetBuilding20, land.building50Open, land.assetBuilding50,
			land.land1, land.land2, land.land3, land.land4, land.land5, land.land6, land.land7);
		PictureBuy pic = Get<PictureBuy>();
		Hide(pic.p1Open, pic.assetP1, pic.p2Open, pic.assetP2, pic.p3Open, pic.assetP3, pic.p4Open, pic.assetP4,
			pic.p5Open, pic.assetP5, pic.p6Open, pic.assetP6, pic.p7Open, pic.assetP7,
			pic.PP1, pic.PP2, pic.PP3, pic.PP4, pic.PP5, pic.PP6, pic.PP7);
		MnaBuy mna = Get<MnaBuy>();
		Hide(mna.m1Open, mna.assetm1, mna.m2Open, mna.assetm2, mna.m3Open, mna.assetm3, mna.m4Open, mna.assetm4,
			mna.m5Open, mna.assetm5, mna.m6Open, mna.assetm6, mna.m7Open, mna.assetm7,
			mna.Mna1, mna.Mna2, mna.Mna3, mna.Mna4, mna.Mna5, mna.Mna6, mna.Mna7);
		ItemManager alba = Get<ItemManager>();
		Hide(alba.alba1CaBuy, alba.alba2CaBuy, alba.alba3CaBuy, alba.alba4CaBuy, alba.alba5CaBuy, alba.alba6CaBuy,
			alba.alba7CaBuy, alba.alba8CaBuy, alba.alba9CaBuy, alba.alba10CaBuy, alba.alba11CaBuy, alba.alba12CaBuy);
		TreasureBuy treasure = Get<TreasureBuy>();
		Hide(treasure.treasureOpen, treasure.icon_hide);
		// Label writes "[fieldName]" on every GameObject field of Card and returns those objects.
		// All of them, including the remember cards, start hidden here, and Card.Start later turns
		// on the ones the save allows.
		foreach (GameObject smallCard in Label(Get<Card>()))
		{
			smallCard.SetActive(false);
		}
		// Otjang and PetContainer are only labelled, so their objects stay active.
		Label(Get<Otjang>());
		Label(Get<PetContainer>());
	}

	static void RegisterPrefabs()
	{
		// 인벤토리: 쿠폰, 옷, 배경, 펫 탭
		GameObject inventoryObj = Obj(PrefebList.Inventory, null);
		Inventory inventory = inventoryObj.AddComponent<Inventory>();
		inventory.TabContent1 = Obj("TabContent1", inventoryObj);
		// This makes 11 coupons with idx 0 to 10. Each one gets three Texts, and each Text sits
		// inside an "lvUpBtnNBtn" object that carries an Image and a Button.
		for (int i = 0; i < 11; i++)
		{
			GameObject coupon = Obj("LvUpCoupon" + i, inventory.TabContent1);
			LvUpCoupon lvUpCoupon = coupon.AddComponent<LvUpCoupon>();
			lvUpCoupon.idx = i;
			lvUpCoupon.lvUpBtn1 = ButtonText("lvUpBtn1", coupon);
			lvUpCoupon.lvUpBtn2 = ButtonText("lvUpBtn2", coupon);
			lvUpCoupon.lvUpBtn3 = ButtonText("lvUpBtn3", coupon);
		}
		// Tab 1 starts active and tabs 2 to 4 start inactive. RareItems fills them with types 0, 1
		// and 2, using counts taken from Config.
		inventory.TabContent2 = Obj("TabContent2", inventoryObj, false);
		inventory.TabContent2.AddComponent<TabOtjang>();
		RareItems(inventory.TabContent2, 0, Config.RARE_ITEM_TOTAL_DRESS);
		inventory.TabContent3 = Obj("TabContent3", inventoryObj, false);
		inventory.TabContent3.AddComponent<TabBG>();
		RareItems(inventory.TabContent3, 1, Config.RARE_ITEM_TOTAL_ROOM);
		inventory.TabContent4 = Obj("TabContent4", inventoryObj, false);
		inventory.TabContent4.AddComponent<TabPet>();
		RareItems(inventory.TabContent4, 2, Config.RARE_ITEM_TOTAL_PET);
		Prefab(PrefebList.Inventory, inventoryObj);

		// 저장 슬롯
		GameObject saveOption = Obj(PrefebList.SaveOption, null);
		Option option = saveOption.AddComponent<Option>();
		option.comfirmWin = Obj("comfirmWin", saveOption, false);
		// Four slots are created with slotNum 0 to 3 and slotCode values "slot0_" to "slot3_".
		// They are then assigned one-to-one to Option's fields.
		SaveToSlot[] slots = new SaveToSlot[4];
		for (int i = 0; i < 4; i++)
		{
			GameObject slotObj = Obj("SaveToSlot" + i, saveOption);
			slotObj.AddComponent<Image>();
			slots[i] = slotObj.AddComponent<SaveToSlot>();
			slots[i].slotNum = i;
			slots[i].slotCode = "slot" + i + "_";
		}
		option.saveSlot0 = slots[0];
		option.saveSlot1 = slots[1];
		option.saveSlot2 = slots[2];
		option.saveSlot3 = slots[3];
		Prefab(PrefebList.SaveOption, saveOption);

		GameObject trLvUpObj = Obj(PrefebList.TrLvUpMsg, null);
		TrLvUpMsg trLvUpMsg = trLvUpObj.AddComponent<TrLvUpMsg>();
		// Fill runs before Cans and Hide because goldCan1 to goldCan3 and arrow1 to arrow3 are
		// only set by Fill.
		SceneFill.Fill(trLvUpObj);
		Cans(trLvUpMsg.goldCan1, trLvUpMsg.goldCan2, trLvUpMsg.goldCan3);
		Hide(trLvUpMsg.arrow1, trLvUpMsg.arrow2, trLvUpMsg.arrow3);
		Prefab(PrefebList.TrLvUpMsg, trLvUpObj);

		// The object is named "BetMsg", but it is registered under PrefebList.TgBetMsg.
		GameObject betObj = Obj("BetMsg", null);
		BetMsg betMsg = betObj.AddComponent<BetMsg>();
		SceneFill.Fill(betObj);
		Cans(betMsg.goldCan1, betMsg.goldCan2, betMsg.goldCan3);
		Hide(betMsg.arrow1, betMsg.arrow2, betMsg.arrow3, betMsg.buffPet1, betMsg.buffPet2, betMsg.buffPet3);
		Prefab(PrefebList.TgBetMsg, betObj);

		GameObject luckyObj = Obj("LuckyMsg", null);
		LuckyMsg luckyMsg = luckyObj.AddComponent<LuckyMsg>();
		SceneFill.Fill(luckyObj);
		// Fill has to have set xBtn here, because its object is hidden through the Button.
		Hide(luckyMsg.xBtn.gameObject);
		Prefab(PrefebList.TgLuckyMsg, luckyObj);

		GameObject restartObj = Obj(PrefebList.Restart, null);
		restartObj.AddComponent<Restart>().clearAllConfirmWin = Obj("clearAllConfirmWin", restartObj, false);
		Prefab(PrefebList.Restart, restartObj);

		// Component with no parent creates a root object that carries CardMessage, and that
		// object's GameObject is what gets registered.
		Prefab(PrefebList.CardMessage, Component<CardMessage>(PrefebList.CardMessage).gameObject);
		Prefab("ConfirmQuit", Component<ConfirmQuit>("ConfirmQuit").gameObject);
		Prefab("Achievement", Obj("Achievement", null));

		// 이야기 카드: 쪽마다 빈 그림 (이름표만)
		Prefab("AlienGirlFriend", Story(Component<AlienGirlFriend>("AlienGirlFriend")));
		Prefab("Remember200", Story(Component<Remember200>("Remember200")));
		Prefab("Remember250", Story(Component<Remember250>("Remember250")));
		Prefab("Remember300", Story(Component<Remember300>("Remember300")));

		// 그림뿐인 프리팹: 빈 자리표시
		string[] arts = {
			PrefebList.TgGetMsg, PrefebList.TgItem_Fail, PrefebList.TgItem_Coin, PrefebList.TgItem_Mana,
			PrefebList.TgItem_Manax2, PrefebList.TgItem_Manax5, PrefebList.TgItem_GoldMana, PrefebList.TgItem_GoldManax5,
			PrefebList.TgItem_Manax10, PrefebList.RareItem_Coupon_1UP, PrefebList.RareItem_Coupon_5UP, PrefebList.RareItem_Coupon_10UP,
			PrefebList.RareItem_Dress1, PrefebList.RareItem_Room1, PrefebList.RareItem_Pet1, PrefebList.RareItem_Pet2,
			PrefebList.RareItem_Pet3, PrefebList.RareItem_Pet4, PrefebList.RareItem_Pet5, PrefebList.RareItem_Pet6 };
		foreach (string art in arts)
		{
			// The object is named after the last path segment, so "a/b" gives "b". A code without
			// '/' makes LastIndexOf return -1, which gives Substring(0), the whole code.
			GameObject placeholder = Obj(art.Substring(art.LastIndexOf('/') + 1), null);
			placeholder.AddComponent<Image>();
			Prefab(art, placeholder);
		}
	}

	/// <summary>
	/// Creates total buttons named "RareItem{type}_{i}", each with a RareItemImage that records
	/// type and slotIdx. Each button's Text child shows Config.GetItemName(type, i).
	/// </summary>
	static void RareItems(GameObject tab, int type, int total)
	{
		for (int i = 0; i < total; i++)
		{
			GameObject itemObj = Obj("RareItem" + type + "_" + i, tab);
			itemObj.AddComponent<Image>();
			itemObj.AddComponent<Button>();
			RareItemImage image = itemObj.AddComponent<RareItemImage>();
			image.type = type;
			image.slotIdx = i;
			image.itemName = Component<Text>("itemName", itemObj);
			image.itemName.text = Config.GetItemName(type, i);
		}
	}

	/// <summary>
	/// Hides every GameObject field of the story component after labelling it, and returns the
	/// component's own object for registration.
	/// </summary>
	static GameObject Story(MonoBehaviour story)
	{
		SceneFill.Fill(story.gameObject);
		foreach (GameObject page in Label(story))
		{
			page.SetActive(false);
		}
		return story.gameObject;
	}

	// art placeholders named on the screen: each GameObject field's Text shows "[fieldName]"
	static System.Collections.Generic.List<GameObject> Label(MonoBehaviour owner)
	{
		var objs = new System.Collections.Generic.List<GameObject>();
		foreach (var f in owner.GetType().GetFields())
		{
			GameObject obj = f.GetValue(owner) as GameObject;
			if (obj != null)
			{
				obj.GetComponentInChildren<Text>(true).text = "[" + f.Name + "]";
				objs.Add(obj);
			}
		}
		return objs;
	}

	/// <summary>
	/// Adds an Animator to each button's object.
	/// </summary>
	static void Cans(params Button[] cans)
	{
		foreach (Button can in cans)
		{
			can.gameObject.AddComponent<Animator>();
		}
	}

	/// <summary>
	/// Fill runs before registration, so the object is stored under "Prefebs/" + code with its
	/// fields already set.
	/// </summary>
	static void Prefab(string code, GameObject obj)
	{
		SceneFill.Fill(obj);
		Resources.Register("Prefebs/" + code, obj);
	}

	// a Text inside a button (LvUpCoupon reads the Image and Button of the Text's parent)
	static Text ButtonText(string name, GameObject parent)
	{
		GameObject btn = Obj(name + "Btn", parent);
		btn.AddComponent<Image>();
		btn.AddComponent<Button>();
		return Component<Text>(name, btn);
	}

	/// <summary>
	/// SetParent with false keeps the object's local transform values. Setting active to false also
	/// hides all children that are added later.
	/// </summary>
	static GameObject Obj(string name, GameObject parent, bool active = true)
	{
		GameObject obj = new GameObject(name);
		if (parent != null)
			obj.transform.SetParent(parent.transform, false);
		obj.SetActive(active);
		return obj;
	}

	/// <summary>
	/// Each call creates its own new object, which is parented when a parent is given or made a
	/// root otherwise.
	/// </summary>
	static T Component<T>(string name, GameObject parent = null) where T : Component
	{
		return Obj(name, parent).AddComponent<T>();
	}

	static GameObject Panel(string name, GameObject parent)
	{
		return Obj(name, parent, false);
	}

	/// <summary>
	/// The board starts inactive, and its Text is a child object that carries the board's own name.
	/// </summary>
	static GameObject Board(string name, GameObject parent)
	{
		GameObject board = Obj(name, parent, false);
		Component<Text>(name, board);
		return board;
	}

	/// <summary>
	/// Only the name is set on the clip.
	/// </summary>
	static AudioClip Clip(string name)
	{
		AudioClip clip = new AudioClip();
		clip.name = name;
		return clip;
	}

	/// <summary>
	/// Returns null when no scene object carries T. SetStartStates dereferences the result
	/// directly, so each type it asks for must have been added in Build.
	/// </summary>
	static T Get<T>() where T : Component
	{
		foreach (GameObject obj in EngineHost.SceneObjects())
		{
			T c = obj.GetComponent<T>();
			if (c != null)
				return c;
		}
		return null;
	}

	static void Hide(params GameObject[] objs)
	{
		foreach (GameObject obj in objs)
		{
			obj.SetActive(false);
		}
	}
}
