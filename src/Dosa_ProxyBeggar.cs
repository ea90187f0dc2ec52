/*
 * Shop panel for three upgrade levels kept on the shared Save. Awake caches Save and Click from
 * GameManager and shows a lock overlay until countDosa1 is above zero. UnlockProxyBeggar spends
 * totalGold to set all three levels to 1. While the panel is enabled, a coroutine refreshes
 * labels, costs and button colors every half second. Each BuyItem spends cash, raises one level
 * and saves.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Dosa_ProxyBeggar : MonoBehaviour 
{
	// UI
	public GameObject lockProxyBeggar;
	public Text item1Txt;
	public Text cost1Txt;
	public Text item2Txt;
	public Text cost2Txt;
	public Text item3Txt;
	public Text cost3Txt;
	
	public Text costUnlockTxt;
	public Image btn1Image;
	public Image btn2Image;
	public Image btn3Image;
	
	public Text boardTxt1;
	public Text boardTxt2;
	public Text boardTxt3;

    public Color standard;
    public Color affordable;

	// Code
	private Save save;
    private Click click;

	void Awake()
	{
		save = GameManager.Instance.save;
        click = GameManager.Instance.click;
        Init();
	}

    private void Init()
    {
        if (HasDosa() == true)
            lockProxyBeggar.SetActive(false);
        else
            lockProxyBeggar.SetActive(true);

        costUnlockTxt.text = CurrencyConverter.Instance.GetCurrencyIntoString(Config.DOSA_PROXY_BEGGAR_UNLOCK_COST);
    }

	void OnEnable()
	{
		// Started by name so that the string StopCoroutine in OnDisable can stop it; re-enabling
		// the panel restarts the loop.
		StartCoroutine("UpdateFunc");
	}
	
	void OnDisable()
	{
		StopCoroutine("UpdateFunc");
	}
	
	IEnumerator UpdateFunc()
	{
		while(true)
		{	
			UpdateScreen();
			yield return new WaitForSeconds(0.5f);
		}
	}

    private void UpdateScreen()
    {
        // "#,##0" groups thousands and rounds away decimals, so 12345.6 shows as 12,346.
        boardTxt1.text = save.tickValueDosa1.ToString("#,##0") + "회";
        boardTxt2.text = save.tickValueDosa2.ToString("#,##0") + "초";
        boardTxt3.text = save.tickValueDosa3.ToString("#,##0") + "초";

        cost1Txt.text = save.costDosa1.ToString("#,##0");
        item1Txt.text = "초당 터치 수 증가 Lv" + save.countDosa1;

        cost2Txt.text = save.costDosa2.ToString("#,##0");
        item2Txt.text = "지속시간 증가 Lv" + save.countDosa2;

        cost3Txt.text = save.costDosa3.ToString("#,##0");
        item3Txt.text = "대기시간 감소 Lv" + save.countDosa3;

        // The cost is truncated to int exactly as in BuyItem1, so the affordable color appears
        // only when that purchase would succeed; with cash 99 and cost 99.7, cash is compared
        // against 99.
        if (click.cash >= (int)save.costDosa1)
            btn1Image.gameObject.GetComponent<Image>().color = affordable;
        else
            btn1Image.gameObject.GetComponent<Image>().color = standard;

        if (click.cash >= (int)save.costDosa2)
            btn2Image.gameObject.GetComponent<Image>().color = affordable;
        else
            btn2Image.gameObject.GetComponent<Image>().color = standard;

        if (click.cash >= (int)save.costDosa3)
            btn3Image.gameObject.GetComponent<Image>().color = affordable;
        else
            btn3Image.gameObject.GetComponent<Image>().color = standard;
    }

    /// <summary>
    /// Leaves everything unchanged when cash is short. Otherwise it saves the new level before
    /// calling SetDosaCost, and the label shows whatever costDosa1 holds at the next half-second
    /// refresh.
    /// </summary>
    public void BuyItem1()
    {
        int cost = (int)save.costDosa1;
        if ( click.cash < cost )
            return;

        click.cash -= cost;
        save.countDosa1 += 1;

        save.SaveDosa();
        save.SetDosaCost();
    }

    public void BuyItem2()
    {
        int cost = (int)save.costDosa2;
        if ( click.cash < cost )
            return;

        click.cash -= cost;
        save.countDosa2 += 1;

        save.SaveDosa();
        save.SetDosaCost();
    }

    public void BuyItem3()
    {
        int cost = (int)save.costDosa3;
        if ( click.cash < cost )
            return;

        click.cash -= cost;
        save.countDosa3 += 1;

        save.SaveDosa();
        save.SetDosaCost();
    }

    public void UnlockProxyBeggar()
    {
        // Paid from totalGold, unlike the upgrades, which spend cash.
        if ( click.totalGold < Config.DOSA_PROXY_BEGGAR_UNLOCK_COST )
            return;

        click.totalGold -= Config.DOSA_PROXY_BEGGAR_UNLOCK_COST;

        save.countDosa1 = 1;
        save.countDosa2 = 1;
        save.countDosa3 = 1;

        save.SaveDosa();
        save.SetDosaCost();

        // Re-running Init hides the lock overlay now that countDosa1 is 1.
        Init();
    }

    public bool HasDosa()
    {
        // Returns false when no GameManager exists yet.
        if (GameManager.Instance != null)
            return (GameManager.Instance.save.countDosa1 > 0);
        else
            return false;
    }
}
