/*
 * Switches the game's full-screen panels on and off. Each open method records its panel in
 * enabledMenu, activates it and hides the main and favorite menus. The matching close method hides
 * that panel and brings both menus back. CloseMenu uses the recorded panel to undo the last open.
 * The wardrobe and wallpaper entries open the inventory popup on a chosen tab instead. Start keeps
 * the device screen from sleeping.
 */
using UnityEngine;

public class SetActive : MonoBehaviour
{

    public GameObject mainMenu;
    public GameObject beggar;
    public GameObject alba;
    public GameObject alba20;
    public GameObject land;
    public GameObject asset;
    public GameObject picture;
    public GameObject mna;
    public GameObject city;
    public GameObject item;
    public GameObject card;
	public GameObject otjang;
	public GameObject bg;
	public GameObject treasure;
    public GameObject dosa;
    public FavoriteMenu fMenu;

    /// <summary>
    /// Holds the last panel shown by an open method. It is null only until the first open. It stays
    /// set after that panel's own close method runs.
    /// </summary>
    private GameObject enabledMenu;

    void Start()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

    public bool IsOpened()
    {
        // Any hidden main menu counts as a panel being open. Otjang and BG run CloseMenu, which
        // shows the main menu again, so this stays false while their inventory popup is on screen.
        return mainMenu.activeSelf == false;
    }

    public void CloseMenu()
    {
        // Does nothing until some panel has been opened. After that it hides the recorded panel,
        // even one already closed, and restores the main and favorite menus.
        if (enabledMenu != null)
        {
            enabledMenu.SetActive(false);
            mainMenu.SetActive(true);
            fMenu.gameObject.SetActive(true);
        }
    }

    //홈버튼
    public void MainMenu()
    {
        mainMenu.SetActive(true);
        fMenu.gameObject.SetActive(true);
    }

    //거지
    public void BeggarSet()
    {
        // Follows the same four steps as the other open methods: it records the panel for
        // CloseMenu, shows it, then hides both menus so only the panel remains visible.
        enabledMenu = beggar;
        beggar.SetActive(true);
        mainMenu.SetActive(false);
        fMenu.gameObject.SetActive(false);
    }

    //아르바이트
    public void AlbaSet()
    {
        enabledMenu = alba;
        alba.SetActive(true);
        mainMenu.SetActive(false);
        fMenu.gameObject.SetActive(false);
    }

    public void Alba20Set()
    {
        enabledMenu = alba20;
        alba20.SetActive(true);
        mainMenu.SetActive(false);
        fMenu.gameObject.SetActive(false);
    }

    //건물
    public void Land()
    {
        enabledMenu = land;
        land.SetActive(true);
        mainMenu.SetActive(false);
        fMenu.gameObject.SetActive(false);
    }

    //재산
    public void Asset()
    {
        enabledMenu = asset;
        asset.SetActive(true);
        mainMenu.SetActive(false);
        fMenu.gameObject.SetActive(false);
    }

    //그림
    public void Picture()
    {
        enabledMenu = picture;
        picture.SetActive(true);
        mainMenu.SetActive(false);
        fMenu.gameObject.SetActive(false);
    }

    //부동산
    public void Mna()
    {
        enabledMenu = mna;
        mna.SetActive(true);
        mainMenu.SetActive(false);
        fMenu.gameObject.SetActive(false);
    }

    //도시
    public void City()
    {
        enabledMenu = city;
        city.SetActive(true);
        mainMenu.SetActive(false);
        fMenu.gameObject.SetActive(false);
    }

    //보석
    public void Item()
    {
        enabledMenu = item;
        item.SetActive(true);
        mainMenu.SetActive(false);
        fMenu.gameObject.SetActive(false);
    }

    //카드
    public void Card()
    {
        // First closes whatever panel was recorded, so two panels are not active at once. This
        // must run before enabledMenu is overwritten with card, or the previous panel could no
        // longer be found.
        CloseMenu();
        enabledMenu = card;
        card.SetActive(true);
        mainMenu.SetActive(false);
        fMenu.gameObject.SetActive(false);
    }

    //옷장
    public void Otjang()
    {
        // Ignores the click while any popup window is already active. Otherwise it closes the
        // recorded panel and opens the inventory popup on its second tab. The returned object
        // needs an Inventory component, or GetComponent returns null and the tab call throws.
        if (GameManager.Instance.ObjMgr.messages.HasActivePrefebWin() == false)
        {
            CloseMenu();
            GameObject inventoryObj = GameManager.Instance.ObjMgr.ShowMessage(PrefebList.Inventory);
            inventoryObj.GetComponent<Inventory>().OnClickTab2();
        }
    }

    //벽지
    public void BG()
    {
        // Uses the same guard and steps as Otjang, but the inventory opens on its third tab.
        if (GameManager.Instance.ObjMgr.messages.HasActivePrefebWin() == false)
        {
            CloseMenu();
            GameObject inventoryObj = GameManager.Instance.ObjMgr.ShowMessage(PrefebList.Inventory);
            inventoryObj.GetComponent<Inventory>().OnClickTab3();
        }
    }

    //보물상자
    public void Treasure()
    {
        enabledMenu = treasure;
        treasure.SetActive(true);
        mainMenu.SetActive(false);
        fMenu.gameObject.SetActive(false);
    }

    //도사
    public void Dosa()
    {
        enabledMenu = dosa;
        dosa.SetActive(true);
        mainMenu.SetActive(false);
        fMenu.gameObject.SetActive(false);
    }

    //거지끄기
    public void BeggarClose()
    {
        // Each close method hides only its own panel and restores both menus. enabledMenu keeps
        // pointing at that panel, so a later CloseMenu deactivates it again with no visible
        // effect.
        beggar.SetActive(false);
        mainMenu.SetActive(true);
        fMenu.gameObject.SetActive(true);
    }

    //아르바이트끄기
    public void AlbaClose()
    {
        alba.SetActive(false);
        mainMenu.SetActive(true);
        fMenu.gameObject.SetActive(true);
    }

    public void Alba20Close()
    {
        alba20.SetActive(false);
        mainMenu.SetActive(true);
        fMenu.gameObject.SetActive(true);
    }

    //건물끄기
    public void LandClose()
    {
        land.SetActive(false);
        mainMenu.SetActive(true);
        fMenu.gameObject.SetActive(true);
    }

    //재산끄기
    public void AssetClose()
    {
        asset.SetActive(false);
        mainMenu.SetActive(true);
        fMenu.gameObject.SetActive(true);
    }

    //그림끄기
    public void PictureClose()
    {
        picture.SetActive(false);
        mainMenu.SetActive(true);
        fMenu.gameObject.SetActive(true);
    }

    //부동산끄기
    public void MnaClose()
    {
        mna.SetActive(false);
        mainMenu.SetActive(true);
        fMenu.gameObject.SetActive(true);
    }

    //도시끄기
    public void CityClose()
    {
        city.SetActive(false);
        mainMenu.SetActive(true);
        fMenu.gameObject.SetActive(true);
    }

    //보석끄기
    public void ItemClose()
    {
        item.SetActive(false);
        mainMenu.SetActive(true);
        fMenu.gameObject.SetActive(true);
    }

    //카드끄기
    public void CardClose()
    {
        card.SetActive(false);
        mainMenu.SetActive(true);
        fMenu.gameObject.SetActive(true);
    }

    //옷장끄기
    public void OtjangClose()
    {
        // Deactivates the otjang object, not the inventory popup that Otjang opens.
        otjang.SetActive(false);
        mainMenu.SetActive(true);
        fMenu.gameObject.SetActive(true);
    }

    //벽지끄기
    public void BgClose()
    {
        bg.SetActive(false);
        mainMenu.SetActive(true);
        fMenu.gameObject.SetActive(true);
    }

    //보물상자끄기
    public void TreasureClose()
    {
        treasure.SetActive(false);
        mainMenu.SetActive(true);
        fMenu.gameObject.SetActive(true);
    }

    //도사끄기
    public void DosaClose()
    {
        dosa.SetActive(false);
        mainMenu.SetActive(true);
        fMenu.gameObject.SetActive(true);
    }

    #region 미리 불러 놓은 팝업창

    public void OnClickAchievement()
    {
        GameManager.Instance.ObjMgr.ShowMessage("Achievement");
    }

    public void OnClickInventory()
    {
        GameManager.Instance.ObjMgr.ShowMessage(PrefebList.Inventory);
    }

    #endregion
}
