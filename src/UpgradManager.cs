/*
 * Every frame, shows the click-upgrade cost, level and power from the save object and tints its
 * image when the player can afford it.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpgradManager : MonoBehaviour
{
    public Click click;
    public Save save;
    public Card card;

    public Text itemInfo;
    public Text nowInfo; 

    public string itemName;
    public string upgradeName; //업그레이드
    public string costName; // 비용
    public string clickName;
    public string wonName;

    public Color standard;
    public Color affordable;
    


    void Update()
    {
        itemInfo.text = "비용: " + save.ceocost.ToString("#,##0") + "\n" + clickName + save.clickPower +"/클릭" ; 

        nowInfo.text = itemName + " Lv" + save.ceocount;

        if (click.totalGold >= save.ceocost)
        {
            GetComponent<Image>().color = affordable;
        }
        else
        {
            GetComponent<Image>().color = standard;
        }
    }    

    public void PurchasedUpgrad() //버튼
    {
        if (click.totalGold >= save.ceocost)
        {
            click.totalGold -= save.ceocost;
            save.ceocount++;
            click.goldperClick += save.clickPower;

            // Cost grows 5% per purchase while power rises by 1: a cost of 100 becomes 105, then
            // 110.25.
            save.ceocost = save.ceocost * 1.05f;
            save.clickPower ++;
        }

        // The card calls and SaveCEO run even when the purchase was refused for lack of gold.
        card.OpenRememberCard();
        card.ActivationRemeberCard();
        save.SaveCEO();

    }
}
