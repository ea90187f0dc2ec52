/*
 * Pops up a message showing click income before and after the alba buffs, together with the summed
 * buff percent, and plays a sound. The close button hides it again.
 */
using UnityEngine;
using UnityEngine.UI;


public class Alba20Msg : MonoBehaviour
{
    public Alba20Buff alba20Buff;
    public Click click;
    public SoundManager soundMgr;
    public Text gpcTxt;
    public Text buffTxt;
    public void Show()
    {
        soundMgr.SoundPlay(SoundList.TREASURE_APPEAR);
        // Non-buffed versus total GPC gives the "current -> next" comparison line.
        string currGPCstr = CurrencyConverter.Instance.GetCurrencyIntoString(click.GetNonBuffedGPC()) + "원";
        string nextGPCstr = CurrencyConverter.Instance.GetCurrencyIntoString(click.GetTotalGPC()) + "원";

        gpcTxt.text = "현재 원/클릭 : " + currGPCstr + " -> " + nextGPCstr;
        buffTxt.text = " + " +  alba20Buff.GetBuffPercent() + "%";
        this.gameObject.SetActive(true);
    }
    void Hide()
    {
        this.gameObject.SetActive(false);
    }

    public void OnClickCloseBtn()
    {
        Hide();
    }
}
