/*
 * Wraps the UM_InAppPurchaseManager singleton. The constructor subscribes a one-shot
 * billing-connection handler before starting initialisation, and a successful connection logs each
 * product. The price, description and title getters index the product list with a bounds check.
 * Purchase maps a button index to a product id, subscribes a one-shot purchase-finished handler
 * and starts the purchase, and a successful result credits cash or cash_super according to the
 * product id.
 */
using UnityEngine;
using UM;

public class IAPManager
{
	/// <summary>
	/// The same constants drive both GetItem and the GiveReward switch, so a reward is only given
	/// when result.product.id equals one of them exactly.
	/// </summary>
	public const string MANA_1 = "mana1";
	public const string MANA_2 = "mana2";
	public const string MANA_3 = "mana3";
	
	public const string GOLDEN_MANA_1 = "goldenmana1";
	public const string GOLDEN_MANA_2 = "goldenmana2";

    public IAPManager()
    {

        // The handler is attached before Init so that a connection result raised during Init still
        // reaches it.
        UM_InAppPurchaseManager.OnBillingConnectFinishedAction += OnBillingConnectFinishedAction;
        SA_Singleton<UM_InAppPurchaseManager>.instance.Init();
        Debug.Log("Initializing billing...");
    }
	
    /// <summary>
    /// Only logs the product catalogue, and runs only after a successful billing connection.
    /// </summary>
    private void Init()
    {
        foreach (UM_InAppProduct tpl in SA_Singleton<UM_InAppPurchaseManager>.instance.InAppProducts)
        {
            Debug.Log("Id: " + tpl.id);
            Debug.Log("IsConsumable: " + tpl.IsConsumable);
            Debug.Log("Title: " + tpl.Title);
            Debug.Log("Description: " + tpl.Description);
            Debug.Log("Price: " + tpl.LocalizedPrice);
            Debug.Log("IOSId: " + tpl.IOSId);
            Debug.Log("AndroidId: " + tpl.AndroidId);
            Debug.Log("WP8Id: " + tpl.WP8Id);
        }
    }

    /// <summary>
    /// idx is a position in InAppProducts, which is separate from the GetItem numbering; any
    /// out-of-range idx returns an empty string.
    /// </summary>
    public string GetPruductPrice(int idx)
    {
        if (idx >= 0 && idx < SA_Singleton<UM_InAppPurchaseManager>.instance.InAppProducts.Count)
            return SA_Singleton<UM_InAppPurchaseManager>.instance.InAppProducts[idx].LocalizedPrice;

        return string.Empty;
    }

    public string GetPruductDesc(int idx)
    {
        if (idx >= 0 && idx < SA_Singleton<UM_InAppPurchaseManager>.instance.InAppProducts.Count)
            return SA_Singleton<UM_InAppPurchaseManager>.instance.InAppProducts[idx].Description;

        return string.Empty;
    }

    public string GetPruductTitle(int idx)
    {
        if (idx >= 0 && idx < SA_Singleton<UM_InAppPurchaseManager>.instance.InAppProducts.Count)
            return SA_Singleton<UM_InAppPurchaseManager>.instance.InAppProducts[idx].Title;

        return string.Empty;
    }

    public void Purchase(string item)
    {
        // Each call adds the handler once, and each finished flow removes one subscription in the
        // handler.
        UM_InAppPurchaseManager.OnPurchaseFlowFinishedAction += OnPurchaseFlowFinishedAction;
        SA_Singleton<UM_InAppPurchaseManager>.instance.Purchase(item);
        Debug.Log("Start purchsing " + item + " product");
    }

    public void Purchase(int buyItemNum)
    {
        Purchase(GetItem(buyItemNum));
    }

    private string GetItem(int idx)
    {
        // An idx outside 0 to 4 leaves this empty, and the empty id is still passed to Purchase.
        string item = string.Empty;
        switch (idx)
        {
            case 0: item = MANA_1; break;
            case 1: item = MANA_2; break;
            case 2: item = MANA_3; break;
            case 3: item = GOLDEN_MANA_1; break;
            case 4: item = GOLDEN_MANA_2; break;
        }
        return item;
    }

    /// <summary>
    /// For example, "mana2" adds 120 to cash and "goldenmana2" adds 110 to cash_super, while an
    /// unmatched id credits nothing.
    /// </summary>
    private void GiveReward(string item)
    {
        switch (item)
        {
            case MANA_1:
                GameManager.Instance.click.cash += 50;
                break;

            case MANA_2:
                GameManager.Instance.click.cash += 120;
                break;

            case MANA_3:
                GameManager.Instance.click.cash += 600;
                break;

            case GOLDEN_MANA_1:
                GameManager.Instance.click.cash_super += 50;
                break;

            case GOLDEN_MANA_2:
                GameManager.Instance.click.cash_super += 110;
                break;
        }
    }

    private void OnPurchaseFlowFinishedAction(UM_PurchaseResult result)
    {
        // Unsubscribing first makes the handler run once per subscription, whether the purchase
        // succeeded or failed.
        UM_InAppPurchaseManager.OnPurchaseFlowFinishedAction -= OnPurchaseFlowFinishedAction;
        if (result.isSuccess)
        {
            Debug.Log("Product " + result.product.id + " purchase Success");
            
            // Give some content to players
            GiveReward(result.product.id);
        }
        else
        {
            Debug.Log("Product " + result.product.id + " purchase Failed");
        }
    }

    private void OnBillingConnectFinishedAction(UM_BillingConnectionResult result)
    {
        // The handler is removed on both outcomes, so a failed connection is not retried here.
        UM_InAppPurchaseManager.OnBillingConnectFinishedAction -= OnBillingConnectFinishedAction;
        if (result.isSuccess)
        {
            Debug.Log("Connected");
            Init();
        }
        else
        {
            Debug.Log("Failed to connect");
        }
    }
}
