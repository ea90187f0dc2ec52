/*
 * Runs a shop of seven buyable items. On start, each item's saved purchase counter and its four
 * scene objects are passed to ItemBuy.Bought. While the component is enabled, a coroutine
 * refreshes every price label and affordability colour every half second. The M1Buy to M7Buy
 * handlers take gold from click.totalGold, raise the item's counter in save and switch the scene
 * objects. Separately, Update calls save.SaveMNA on every frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MnaBuy : MonoBehaviour
{

    /// <summary>
    /// click.totalGold is the balance each price is compared against and the balance each purchase
    /// subtracts from.
    /// </summary>
    public Click click;
    /// <summary>
    /// Supplies per-item prices costerM1 to costerM7 and purchase counters counterM1 to counterM7;
    /// this class only reads the prices and only increments the counters.
    /// </summary>
    public Save save;
    public Card card;
    /// <summary>
    /// Supplies mna1Close to mna7Close, which the matching purchase handler hides.
    /// </summary>
    public TotalAsset tAsset;

    /// <summary>
    /// For each item N, mitemInfoN receives the formatted price and mnowInfoN a fixed label, both
    /// rewritten on every refresh.
    /// </summary>
    public Text mitemInfo1;
    public Text mnowInfo1;
    public Text mitemInfo2;
    public Text mnowInfo2;
    public Text mitemInfo3;
    public Text mnowInfo3;
    public Text mitemInfo4;
    public Text mnowInfo4;
    public Text mitemInfo5;
    public Text mnowInfo5;
    public Text mitemInfo6;
    public Text mnowInfo6;
    public Text mitemInfo7;
    public Text mnowInfo7;

    public string itemName;
    public string costName;

    /// <summary>
    /// An item's colour object gets affordable when totalGold is at least its price, and standard
    /// otherwise.
    /// </summary>
    public Color standard;
    public Color affordable;

    /// <summary>
    /// Each colour object must carry an Image component, because UpdateScreen calls
    /// GetComponent&lt;Image&gt;() on it on every refresh.
    /// </summary>
    public GameObject color1;
    public GameObject color2;
    public GameObject color3;
    public GameObject color4;
    public GameObject color5;
    public GameObject color6;
    public GameObject color7;

    /// <summary>
    /// For each item N, a purchase hides mNBuy and shows mNOpen, assetmN and MnaN; the same four
    /// objects go to ItemBuy.Bought in Start.
    /// </summary>
    public GameObject m1Buy;
    public GameObject m1Open;
    public GameObject assetm1;
    public GameObject m2Buy;
    public GameObject m2Open;
    public GameObject assetm2;
    public GameObject m3Buy;
    public GameObject m3Open;
    public GameObject assetm3;
    public GameObject m4Buy;
    public GameObject m4Open;
    public GameObject assetm4;
    public GameObject m5Buy;
    public GameObject m5Open;
    public GameObject assetm5;
    public GameObject m6Buy;
    public GameObject m6Open;
    public GameObject assetm6;
    public GameObject m7Buy;
    public GameObject m7Open;
    public GameObject assetm7;

    public GameObject Mna1;
    public GameObject Mna2;
    public GameObject Mna3;
    public GameObject Mna4;
    public GameObject Mna5;
    public GameObject Mna6;
    public GameObject Mna7;

    /// <summary>
    /// Restores each item's scene state from its saved counter, one ItemBuy.Bought call per item,
    /// in item order 1 to 7.
    /// </summary>
    void Start()
    {
        ItemBuy.Bought(save.counterM1, m1Buy, m1Open, assetm1, Mna1);
        ItemBuy.Bought(save.counterM2, m2Buy, m2Open, assetm2, Mna2);
        ItemBuy.Bought(save.counterM3, m3Buy, m3Open, assetm3, Mna3);
        ItemBuy.Bought(save.counterM4, m4Buy, m4Open, assetm4, Mna4);
        ItemBuy.Bought(save.counterM5, m5Buy, m5Open, assetm5, Mna5);
        ItemBuy.Bought(save.counterM6, m6Buy, m6Open, assetm6, Mna6);
        ItemBuy.Bought(save.counterM7, m7Buy, m7Open, assetm7, Mna7);
    }
    /// <summary>
    /// The coroutine is started by name so that OnDisable can stop it by the same name; each enable
    /// starts a new loop.
    /// </summary>
    private void OnEnable()
    {
        StartCoroutine("UpdateFunc");
    }
    private void OnDisable()
    {
        StopCoroutine("UpdateFunc");
    }

    /// <summary>
    /// The first refresh happens as soon as the component is enabled, and later refreshes follow
    /// every 0.5 seconds until the coroutine is stopped.
    /// </summary>
    IEnumerator UpdateFunc()
    {
        while (true)
        {
            UpdateScreen();
            yield return new WaitForSeconds(0.5f);
        }
    }

    /// <summary>
    /// Repeats the same steps for items 1 to 7. "#,##0" groups thousands and always prints at least
    /// one digit, so 1234567 shows as 1,234,567 under a comma-grouping culture and 0 shows as 0.
    /// The test uses &gt;=, so a balance equal to the price already counts as affordable.
    /// </summary>
    void UpdateScreen()
    {
        mitemInfo1.text = save.costerM1.ToString("#,##0");
        mnowInfo1.text = "카카옹 인수하기";
        if (click.totalGold >= save.costerM1)
        {
            color1.GetComponent<Image>().color = affordable;
        }
        else
        {
            color1.GetComponent<Image>().color = standard;
        }

        mitemInfo2.text = save.costerM2.ToString("#,##0");
        mnowInfo2.text = "네이바 인수하기";
        if (click.totalGold >= save.costerM2)
        {
            color2.GetComponent<Image>().color = affordable;
        }
        else
        {
            color2.GetComponent<Image>().color = standard;
        }

        mitemInfo3.text = save.costerM3.ToString("#,##0");
        mnowInfo3.text = "페이스쿡 인수하기";
        if (click.totalGold >= save.costerM3)
        {
            color3.GetComponent<Image>().color = affordable;
        }
        else
        {
            color3.GetComponent<Image>().color = standard;
        }

        mitemInfo4.text = save.costerM4.ToString("#,##0");
        mnowInfo4.text = "막도널드 인수하기";
        if (click.totalGold >= save.costerM4)
        {
            color4.GetComponent<Image>().color = affordable;
        }
        else
        {
            color4.GetComponent<Image>().color = standard;
        }

        mitemInfo5.text = save.costerM5.ToString("#,##0");
        mnowInfo5.text = "ㅋㅋ콜라 인수하기";
        if (click.totalGold >= save.costerM5)
        {
            color5.GetComponent<Image>().color = affordable;
        }
        else
        {
            color5.GetComponent<Image>().color = standard;
        }

        mitemInfo6.text = save.costerM6.ToString("#,##0");
        mnowInfo6.text = "그글 인수하기";
        if (click.totalGold >= save.costerM6)
        {
            color6.GetComponent<Image>().color = affordable;
        }
        else
        {
            color6.GetComponent<Image>().color = standard;
        }

        mitemInfo7.text = save.costerM7.ToString("#,##0");
        mnowInfo7.text = "애플들 인수하기";
        if (click.totalGold >= save.costerM7)
        {
            color7.GetComponent<Image>().color = affordable;
        }
        else
        {
            color7.GetComponent<Image>().color = standard;
        }
    }

    /// <summary>
    /// Runs on every frame the component is enabled, independently of the half-second display loop.
    /// </summary>
    void Update()
    {
        save.SaveMNA();        
    }

    /// <summary>
    /// Nothing happens when the balance is below costerM1. Otherwise the price is subtracted,
    /// counterM1 goes up by one, the buy button gives way to the open, asset and acquisition
    /// objects, and the close cover in tAsset is hidden. This handler does not change costerM1; any
    /// later price change comes from elsewhere.
    /// </summary>
    public void M1Buy()
    {
        if (click.totalGold >= save.costerM1)
        {
            click.totalGold = click.totalGold - save.costerM1;
            save.counterM1 = save.counterM1 + 1;
            m1Buy.SetActive(false);
            m1Open.SetActive(true);
            assetm1.SetActive(true);
            Mna1.SetActive(true);
            tAsset.mna1Close.SetActive(false);
            // The card message and small card appear only when the counter moves from 0 to 1. For
            // example, a counter of 0 becoming 1 shows the card, while 1 becoming 2 does not.
            if (save.counterM1 == 1)
            {
                GameManager.Instance.ObjMgr.ShowCardMessage(CardList.MNA_1);
                card.mnaSmallCard1.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Follows the same steps as M1Buy, using item 2's price, counter, objects and card.
    /// </summary>
    public void M2Buy()
    {
        if (click.totalGold >= save.costerM2)
        {
            click.totalGold = click.totalGold - save.costerM2;
            save.counterM2 = save.counterM2 + 1;
            m2Buy.SetActive(false);
            m2Open.SetActive(true);
            assetm2.SetActive(true);
            Mna2.SetActive(true);
            tAsset.mna2Close.SetActive(false);
            if (save.counterM2 == 1)
            {
                GameManager.Instance.ObjMgr.ShowCardMessage(CardList.MNA_2);
                card.mnaSmallCard2.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Follows the same steps as M1Buy, using item 3's price, counter, objects and card.
    /// </summary>
    public void M3Buy()
    {
        if (click.totalGold >= save.costerM3)
        {
            click.totalGold = click.totalGold - save.costerM3;
            save.counterM3 = save.counterM3 + 1;
            m3Buy.SetActive(false);
            m3Open.SetActive(true);
            assetm3.SetActive(true);
            Mna3.SetActive(true);
            tAsset.mna3Close.SetActive(false);

            if (save.counterM3 == 1)
            {
                GameManager.Instance.ObjMgr.ShowCardMessage(CardList.MNA_3);
                card.mnaSmallCard3.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Follows the same steps as M1Buy for item 4.
    /// </summary>
    public void M4Buy()
    {
        if (click.totalGold >= save.costerM4)
        {
            click.totalGold = click.totalGold - save.costerM4;
            save.counterM4 = save.counterM4 + 1;
            m4Buy.SetActive(false);
            m4Open.SetActive(true);
            assetm4.SetActive(true);
            Mna4.SetActive(true);
            tAsset.mna4Close.SetActive(false);
            if (save.counterM4 == 1)
            {
                GameManager.Instance.ObjMgr.ShowCardMessage(CardList.MNA_4);
                card.mnaSmallCard4.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Follows the same steps as M1Buy for item 5.
    /// </summary>
    public void M5Buy()
    {
        if (click.totalGold >= save.costerM5)
        {
            click.totalGold = click.totalGold - save.costerM5;
            save.counterM5 = save.counterM5 + 1;
            m5Buy.SetActive(false);
            m5Open.SetActive(true);
            assetm5.SetActive(true);
            Mna5.SetActive(true);
            tAsset.mna5Close.SetActive(false);
            if (save.counterM5 == 1)
            {
                GameManager.Instance.ObjMgr.ShowCardMessage(CardList.MNA_5);
                card.mnaSmallCard5.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Follows the same steps as M1Buy for item 6.
    /// </summary>
    public void M6Buy()
    {
        if (click.totalGold >= save.costerM6)
        {
            click.totalGold = click.totalGold - save.costerM6;
            save.counterM6 = save.counterM6 + 1;
            m6Buy.SetActive(false);
            m6Open.SetActive(true);
            assetm6.SetActive(true);
            Mna6.SetActive(true);
            tAsset.mna6Close.SetActive(false);
            if (save.counterM6 == 1)
            {
                GameManager.Instance.ObjMgr.ShowCardMessage(CardList.MNA_6);
                card.mnaSmallCard6.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Follows the same steps as M1Buy for item 7.
    /// </summary>
    public void M7Buy()
    {
        if (click.totalGold >= save.costerM7)
        {
            click.totalGold = click.totalGold - save.costerM7;
            save.counterM7 = save.counterM7 + 1;
            m7Buy.SetActive(false);
            m7Open.SetActive(true);
            assetm7.SetActive(true);
            Mna7.SetActive(true);
            tAsset.mna7Close.SetActive(false);
            if (save.counterM7 == 1)
            {
                GameManager.Instance.ObjMgr.ShowCardMessage(CardList.MNA_7);
                card.mnaSmallCard7.SetActive(true);
            }
        }
    }
}
