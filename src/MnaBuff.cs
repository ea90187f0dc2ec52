/*
 * Shows seven buff slots and totals their percentages from the save data. Each frame, Update
 * restyles every slot based on whether save reports it as buffed. GetBuffPercent adds the Config
 * percent of each buffed slot, with slot numbers running from 1 to 7.
 */
using UnityEngine;
using UnityEngine.UI;

public class MnaBuff : MonoBehaviour
{
    public Save save;
    public Image mna1Img;
    public Image mna2Img;
    public Image mna3Img;
    public Image mna4Img;
    public Image mna5Img;
    public Image mna6Img;
    public Image mna7Img;

    public Text mna1Txt;
    public Text mna2Txt;
    public Text mna3Txt;
    public Text mna4Txt;
    public Text mna5Txt;
    public Text mna6Txt;
    public Text mna7Txt;

    /// <summary>
    /// Returns 0 when no slot is buffed; if only slots 1 and 3 are buffed, the result is MNA_BUFF_1
    /// + MNA_BUFF_3.
    /// </summary>
    public int GetBuffPercent()
    {
        int percent = 0;

        percent += save.IsMnaBuffed(1) ? Config.MNA_BUFF_1 : 0;
        percent += save.IsMnaBuffed(2) ? Config.MNA_BUFF_2 : 0;
        percent += save.IsMnaBuffed(3) ? Config.MNA_BUFF_3 : 0;
        percent += save.IsMnaBuffed(4) ? Config.MNA_BUFF_4 : 0;
        percent += save.IsMnaBuffed(5) ? Config.MNA_BUFF_5 : 0;
        percent += save.IsMnaBuffed(6) ? Config.MNA_BUFF_6 : 0;
        percent += save.IsMnaBuffed(7) ? Config.MNA_BUFF_7 : 0;
        return percent;
    }

    void Update()
    {
        CheckOn(1, mna1Img, mna1Txt, "카카옹", Config.MNA_BUFF_1);
        CheckOn(2, mna2Img, mna2Txt, "네이바", Config.MNA_BUFF_2);
        CheckOn(3, mna3Img, mna3Txt, "페이스쿡", Config.MNA_BUFF_3);
        CheckOn(4, mna4Img, mna4Txt, "막도널드", Config.MNA_BUFF_4);
        CheckOn(5, mna5Img, mna5Txt, "ㅋㅋ콜라", Config.MNA_BUFF_5);
        CheckOn(6, mna6Img, mna6Txt, "그글", Config.MNA_BUFF_6);
        CheckOn(7, mna7Img, mna7Txt, "애플들", Config.MNA_BUFF_7);
    }

    /// <summary>
    /// Only the colors depend on the buff state; the label is always the name, a line break, then
    /// "+buff%", so a buff of 5 reads +5%. Unbuffed text is grey at alpha 144 of 255, so it shows
    /// partly transparent.
    /// </summary>
    private void CheckOn(int mnaIdx, Image img, Text txt, string name, int buff)
    {
        if (save.IsMnaBuffed(mnaIdx))
        {
            img.color = Color.white;
            txt.color = new Color32(131, 73, 0, 255);
            txt.text = name + "\n+" + buff + "%";
        }
        else
        {
            img.color = new Color32(144, 144, 144, 255);
            txt.color = new Color32(144, 144, 144, 144);
            txt.text = name + "\n+" + buff + "%";
        }
    }
}
