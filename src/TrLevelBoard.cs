/*
 * Shows the treasure goblin's level and appearance count, both stored in the save object, and lets
 * the player spend the count on level-ups; UpdateScreen refreshes the text and bar and then
 * decides whether the level-up button is usable.
 */
using UnityEngine;
using UnityEngine.UI;


public class TrLevelBoard : MonoBehaviour
{
    public Image bar; //exp 바
    public Text levelTxt; //보물거지 레벨
    public Text expTxt; //exp 텍스트
    public Button lvUpBtn; //렙업 버튼

    private int lv
    {
        get { return GameManager.Instance.save.tr_level; }
        set { GameManager.Instance.save.tr_level = value; }
    }

    private int exp
    {
        get { return GameManager.Instance.save.tr_exp; }
        set { GameManager.Instance.save.tr_exp = value; }
    }

    private int exp_max
    {
        get { return Config.GetTrExpLvUp(lv); }
    }

    void Start()
    {
        UpdateScreen();
    }

    public void UpdateScreen()
    {
        levelTxt.text = "보물거지 Lv."+lv;
        expTxt.text = exp + "/" + exp_max + " 회 출현";
        // The ratio exceeds 1 whenever exp is above the current level's cost.
        bar.fillAmount = (float)exp/(float)exp_max;

        ChkLevelUp();
    }

    private void ChkLevelUp()
    {
        int diff = GetLvDiff();

        if(diff > 0)
        {
            lvUpBtn.enabled = true;
            lvUpBtn.GetComponent<Image>().color = Color.white;
        }
        else
        {
            lvUpBtn.enabled = false;
            lvUpBtn.GetComponent<Image>().color = Color.gray;
        }

    }

    /// <summary>
    /// Counts how many times the current level's cost fits into exp, without raising lv between
    /// steps; a cost of 10 and exp of 25 give 2.
    /// </summary>
    private int GetLvDiff()
    {
        int tempExp = exp;
        int diff = 0;

        while(true)
        {
            tempExp -= Config.GetTrExpLvUp(lv);
            if(tempExp < 0)
            {
                break;
            }

            diff++;
        }

        return diff;

    }

    /// <summary>
    /// Each call raises exactly one level; the button state set in ChkLevelUp is the only gate
    /// against levelling without enough exp.
    /// </summary>
    private void LevelUp()
    {
        exp -= Config.GetTrExpLvUp(lv); //경험치 차감
        lv ++; //레벨 업
        GameManager.Instance.save.SaveTrLv();
        UpdateScreen();
        
        if(IsBonus()) // 2, 10, 20, 30...
        {
            GameManager.Instance.ObjMgr.ShowMessage(PrefebList.TrLvUpMsg);
        }
    }

    public void OnClickLvUp()
    {
        LevelUp();
    }

    /// <summary>
    /// True at level 2 and at every multiple of 10.
    /// </summary>
    private bool IsBonus()
    {
        if(lv == 2 || lv % 10 == 0)
        {
            return true;
        }

        return false;
    }


}
