/*
 * Banner for a goblin run: ShowMsg activates it with a tap prompt, ShowGold swaps in the running
 * total limited to two units, and HideMsg deactivates it.
 */
using UnityEngine;
using UnityEngine.UI;

public class TreasureGoblinMessage : MonoBehaviour 
{

    public Text getGoldText;
    public Image boardImg;

    public void ShowMsg()
    {
        getGoldText.text = "보물거지가 나타났습니다! 터치하세요!";
        gameObject.SetActive(true);
    }

    public void HideMsg()
    {
        gameObject.SetActive(false);
    }

    public void ShowGold(float getTotalGold)
    {
        getGoldText.text = CurrencyConverter.Instance.GetCurrencyUnitWithLimit(getTotalGold, 2) + "원";
    }
}
