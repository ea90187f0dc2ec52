/*
 * Holds the Resources paths of message and item prefabs and spawns them as UI children.
 * ShowMessage loads a prefab from the Prefebs folder by one of the PrefebList paths and
 * instantiates it. It then parents the instance under either the shared prefab container of
 * messages or a given target. ShowCardMessage builds on the first form to spawn a card and hand it
 * a card set name.
 */
using UnityEngine;

/// <summary>
/// Each value is a path under the Resources folder Prefebs, so a name given to ShowMessage resolves
/// to Resources/Prefebs/ followed by that value; the fields are static but not readonly.
/// </summary>
public class PrefebList
{
    // card
    public static string CardMessage = "CardMessage";

    // Restart
    public static string Restart = "Restart";

    // TrLvUpMsg
    public static string TrLvUpMsg = "TrLvUpMsg";

    // Inventory
    public static string Inventory = "Inventory";

    //SaveOption
    public static string SaveOption = "SaveOption";

    // Treasuregoblin
    public static string TgGetMsg = "TreasureGoblin/GetMsg";
    public static string TgLuckyMsg = "TreasureGoblin/LuckyMsg";
    public static string TgBetMsg = "TreasureGoblin/BetMsg";
    public static string TgItem_Fail = "TreasureGoblin/Items/Fail";

    // TreasuerGoblin Item - 자주
    public static string TgItem_Coin = "TreasureGoblin/Items/Coin";
    public static string TgItem_Mana = "TreasureGoblin/Items/Mana";
    public static string TgItem_Manax2 = "TreasureGoblin/Items/Manax2";
    public static string TgItem_Manax5 = "TreasureGoblin/Items/Manax5";

    // TreasuerGoblin Item - 드뭄
    public static string TgItem_GoldMana = "TreasureGoblin/Items/GoldMana";
    public static string TgItem_GoldManax5 = "TreasureGoblin/Items/GoldManax5";
    public static string TgItem_Manax10 = "TreasureGoblin/Items/Manax10";

    // TreasuerGoblin Item Coupon
    public static string RareItem_Coupon_1UP = "TreasureGoblin/Items/Coupon1";
    public static string RareItem_Coupon_5UP = "TreasureGoblin/Items/Coupon2";
    public static string RareItem_Coupon_10UP = "TreasureGoblin/Items/Coupon3";

    // TreasuerGoblin Item - 옷
    public static string RareItem_Dress1 = "TreasureGoblin/Items/Item_Dress";
    /// <summary>
    /// The five dress entries, like the eleven room entries below, all hold the same path, so they
    /// all load one shared prefab.
    /// </summary>
    public static string RareItem_Dress2 = "TreasureGoblin/Items/Item_Dress";
    public static string RareItem_Dress3 = "TreasureGoblin/Items/Item_Dress";
    public static string RareItem_Dress4 = "TreasureGoblin/Items/Item_Dress";
    public static string RareItem_Dress5 = "TreasureGoblin/Items/Item_Dress";
    // TreasuerGoblin Item - 방
    public static string RareItem_Room1 = "TreasureGoblin/Items/Item_Room";
    public static string RareItem_Room2 = "TreasureGoblin/Items/Item_Room";
    public static string RareItem_Room3 = "TreasureGoblin/Items/Item_Room";
    public static string RareItem_Room4 = "TreasureGoblin/Items/Item_Room";
    public static string RareItem_Room5 = "TreasureGoblin/Items/Item_Room";
    public static string RareItem_Room6 = "TreasureGoblin/Items/Item_Room";
    public static string RareItem_Room7 = "TreasureGoblin/Items/Item_Room";
    public static string RareItem_Room8 = "TreasureGoblin/Items/Item_Room";
    public static string RareItem_Room9 = "TreasureGoblin/Items/Item_Room";
    public static string RareItem_Room10 = "TreasureGoblin/Items/Item_Room";
    public static string RareItem_Room11 = "TreasureGoblin/Items/Item_Room";
    // TreasuerGoblin Item - 펫
    public static string RareItem_Pet1 = "TreasureGoblin/Items/Item_Pet1";
    public static string RareItem_Pet2 = "TreasureGoblin/Items/Item_Pet2";
    public static string RareItem_Pet3 = "TreasureGoblin/Items/Item_Pet3";
    public static string RareItem_Pet4 = "TreasureGoblin/Items/Item_Pet4";
    public static string RareItem_Pet5 = "TreasureGoblin/Items/Item_Pet5";
    public static string RareItem_Pet6 = "TreasureGoblin/Items/Item_Pet6";
}

public class ObjectManager : MonoBehaviour
{
    public Messages messages;

    void Start()
    {
        Debug.Log("ObjectManager Init!");
    }

    /// <summary>
    /// Passing false to SetParent keeps the prefab's local position, rotation and scale relative to
    /// the container instead of preserving its world placement. The caller receives the new
    /// instance so it can configure it.
    /// </summary>
    public GameObject ShowMessage(string code)
    {
        GameObject msgObj = (GameObject)Instantiate(Resources.Load("Prefebs/" + code));
        msgObj.transform.SetParent(messages.prefebContainer.transform, false);
        return msgObj;
    }

    public GameObject ShowMessage(string code, GameObject target)
    {
        // The target is activated first so the spawned message is visible even when its parent was
        // hidden.
        target.SetActive(true);
        GameObject msgObj = (GameObject)Instantiate(Resources.Load("Prefebs/" + code));
        msgObj.transform.SetParent(target.transform, false);
        return msgObj;
    }

    public void ShowCardMessage(string cardSetName)
    {
        // Spawns the card message under the shared container, then passes the set name to its
        // CardMessage component, which must sit on the prefab root for GetComponent to find it.
        GameObject card = GameManager.Instance.ObjMgr.ShowMessage(PrefebList.CardMessage);
        card.GetComponent<CardMessage>().Show(cardSetName);
    }
}
