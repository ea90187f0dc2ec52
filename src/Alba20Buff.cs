/*
 * Sums and displays percentage buffs from eleven awakened alba slots. GetBuffPercent adds each
 * slot's fixed Config bonus when the save marks that slot awakened. Update repaints every slot
 * each frame from the same save checks, so the panel follows save changes without any refresh
 * call.
 */
using UnityEngine;
using UnityEngine.UI;

public class Alba20Buff : MonoBehaviour
{
    public Save save;
    public Image alba1Img;
    public Image alba2Img;
    public Image alba3Img;
    public Image alba4Img;
    public Image alba5Img;
    public Image alba6Img;
    public Image alba7Img;
    public Image alba8Img;
    public Image alba9Img;
    public Image alba10Img;
    public Image alba11Img;

    public Text alba1Txt;
    public Text alba2Txt;
    public Text alba3Txt;
    public Text alba4Txt;
    public Text alba5Txt;
    public Text alba6Txt;
    public Text alba7Txt;
    public Text alba8Txt;
    public Text alba9Txt;
    public Text alba10Txt;
    public Text alba11Txt;


    /// <summary>
    /// The result is a plain integer percent. For example, if only slots 1 and 3 are awakened, the
    /// sum is ALBA_KAKSUNG_BUFF_1 + ALBA_KAKSUNG_BUFF_3, and with no slot awakened it is 0.
    /// </summary>
    public int GetBuffPercent()
    {
        int buffSum = 0;
        buffSum += save.IsAlbaKaksung(1) ? Config.ALBA_KAKSUNG_BUFF_1 : 0;
        buffSum += save.IsAlbaKaksung(2) ? Config.ALBA_KAKSUNG_BUFF_2 : 0;
        buffSum += save.IsAlbaKaksung(3) ? Config.ALBA_KAKSUNG_BUFF_3 : 0;
        buffSum += save.IsAlbaKaksung(4) ? Config.ALBA_KAKSUNG_BUFF_4 : 0;
        buffSum += save.IsAlbaKaksung(5) ? Config.ALBA_KAKSUNG_BUFF_5 : 0;
        buffSum += save.IsAlbaKaksung(6) ? Config.ALBA_KAKSUNG_BUFF_6 : 0;
        buffSum += save.IsAlbaKaksung(7) ? Config.ALBA_KAKSUNG_BUFF_7 : 0;
        buffSum += save.IsAlbaKaksung(8) ? Config.ALBA_KAKSUNG_BUFF_8 : 0;
        buffSum += save.IsAlbaKaksung(9) ? Config.ALBA_KAKSUNG_BUFF_9 : 0;
        buffSum += save.IsAlbaKaksung(10) ? Config.ALBA_KAKSUNG_BUFF_10 : 0;
        buffSum += save.IsAlbaKaksung(11) ? Config.ALBA_KAKSUNG_BUFF_11 : 0;
        return buffSum;
    }
    private void Update()
    {
        // Each index passed here must match the Config constant for that slot, because
        // GetBuffPercent pairs index and constant the same way.
        CheckOn(1, alba1Img, alba1Txt, "패셔니스타", Config.ALBA_KAKSUNG_BUFF_1);
        CheckOn(2, alba2Img, alba2Txt, "화가", Config.ALBA_KAKSUNG_BUFF_2);
        CheckOn(3, alba3Img, alba3Txt, "롹커", Config.ALBA_KAKSUNG_BUFF_3);
        CheckOn(4, alba4Img, alba4Txt, "피아니스트", Config.ALBA_KAKSUNG_BUFF_4);
        CheckOn(5, alba5Img, alba5Txt, "축구선수", Config.ALBA_KAKSUNG_BUFF_5);
        CheckOn(6, alba6Img, alba6Txt, "과학자", Config.ALBA_KAKSUNG_BUFF_6);
        CheckOn(7, alba7Img, alba7Txt, "의사", Config.ALBA_KAKSUNG_BUFF_7);
        CheckOn(8, alba8Img, alba8Txt, "판사", Config.ALBA_KAKSUNG_BUFF_8);
        CheckOn(9, alba9Img, alba9Txt, "왕", Config.ALBA_KAKSUNG_BUFF_9);
        CheckOn(10, alba10Img, alba10Txt, "외계인", Config.ALBA_KAKSUNG_BUFF_10);
        CheckOn(11, alba11Img, alba11Txt, "외계인 여자친구", Config.ALBA_KAKSUNG_BUFF_11);
    }

    /// <summary>
    /// Both branches write the same label (name, a line break, then the buff), so slots that are
    /// not awakened still show what they would give; only the colors differ.
    /// </summary>
    void CheckOn(int albaIdx, Image img, Text txt, string name, int buff)
    {
        if (save.IsAlbaKaksung(albaIdx))
        {
            // Awakened: full-color icon with opaque brown text.
            img.color = Color.white;
            txt.color = new Color32(131, 73, 0, 0xFF);
            txt.text = name + "\n+" + buff + "%";
        }
        else
        {
            // Not awakened: grey icon and grey text at alpha 0x90, about 56% opacity.
            img.color = new Color32(144, 144, 144, 0xFF);
            txt.color = new Color32(144, 144, 144, 0x90);
            txt.text = name + "\n+" + buff + "%";
        }
    }
}
