/*
 * Each frame, rebuilds the gold-per-click summary and four buff labels from the click, buff and
 * pet-save sources.
 */
using UnityEngine;
using UnityEngine.UI;


/* 
 * 현재 원/클릭 비교
 */
public class TotalBuffBoard : MonoBehaviour
{
    public Click click;
    public Alba20Buff alba20Buff;
    public Artifact artifact;
    public MnaBuff mnaBuff;

    public Text gpcText;
    public Text buff1Text;
    public Text buff2Text;
    public Text buff3Text;
    public Text buff4Text;

    void Update()
    {
        UpdateScreen();
    }
    void UpdateScreen() //화면 출력
    {
        // The arrow to the buffed value appears only when one of the three component buffs is
        // non-zero; the pet buff alone does not trigger it.
        string nowResult = CurrencyConverter.Instance.GetCurrencyIntoString(click.GetNonBuffedGPC()) + "원";

        //버프가 모두 0일 때
        if(alba20Buff.GetBuffPercent() == 0 && artifact.GetBuffPercent() == 0 && mnaBuff.GetBuffPercent() == 0)
        {
            gpcText.text = "현재 원/클릭 : " + nowResult;
        }
        else //버프가 있을 때
        {
            string buffResult = CurrencyConverter.Instance.GetCurrencyIntoString(click.GetTotalGPC()) + "원";
            gpcText.text = "현재 원/클릭 : " + nowResult + " -> " + buffResult;
        }

        buff1Text.text = "+ " + alba20Buff.GetBuffPercent() + " %";
        buff2Text.text = "+ " + artifact.GetBuffPercent() + " %";
        buff3Text.text = "+ " + mnaBuff.GetBuffPercent() + " %";
        // The pet buff is a fraction formatted with P0, so 0.25 shows as about 25%, while the
        // other three are printed raw before " %".
        buff4Text.text = "+ " + GameManager.Instance.save.GetGPCBuffByPet().ToString("P0");
    }

}
