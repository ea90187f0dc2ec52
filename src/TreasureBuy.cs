/*
 * Drives the treasure goblin shop panel: it buys the goblin once, toggles whether it is hidden
 * and, after purchase, shows the goblin's stats. The purchase count and hidden flag live in the
 * save object and are saved on each change. While the panel is active a coroutine refreshes it
 * every half second, which also refreshes the level board.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

/*
 * 보물거지 Up 여부 판단 및 그 결과 뿌려주기
 */
public class TreasureBuy : MonoBehaviour
{
    public Save save;
    public Click click;
    public Text itemInfo1; //아템1 정보창
    public Text nowInfo1; //현재 정보창
    public GameObject buyTreasure; //보물거지 구매
    public GameObject treasureOpen; //보물거지 출현

    //보물거지 : 클릭당GPC, 출현시간, 지속시간, 드랍률, 레어템드랍률
    public Text gPCtxt;
    public Text cooltimeTxt;
    public Text durationTxt;
    public Text dropTxt;
    public Text rareDropTxt;

    public Text buyTxt; //보물거지가 숨어있습니다 텍스트
    public GameObject icon_hide; //숨어있는 아이콘

    public TrLevelBoard trBoard;

    private void Start()
    {
        // Restores the bought state on load; without a purchase the buy panel stays as authored.
        if(save.countTreasure >= 1)
        {
            buyTreasure.SetActive(false);
            treasureOpen.SetActive(true);

            if(save.hideTreasure == 1) //숨어있을 때
            {
                HideTgMode();
            }
            else
            {
                ShowTgMode();
            }
        }
    }

    void ShowBoard() //보드 보여주기
    {
        //01,02. 클릭당 원, 나타나는 쿨타임
        gPCtxt.text = "터치당 보상 : " + CurrencyConverter.Instance.GetCurrencyIntoString(GameManager.Instance.treasureGoblin.GetTgGPC()) + "원";
        // These two labels are literal text; changing the Config cooldown or duration values does
        // not update them.
        cooltimeTxt.text = "1분 ~ 2분";
        durationTxt.text = "5초";

        //03,04. 드랍확률, 레어템드랍률 상승
        dropTxt.text = Config.GetTrBonusRate().ToString("P");
        rareDropTxt.text = Config.GetRareItemDropAdd().ToString("P2") + " 상승";
        // MAX is appended only when a rate equals exactly 1.
        if(Config.GetTrBonusRate()==1f)
        {
            dropTxt.color = Color.magenta;
            dropTxt.text += "(MAX)";
        }
        if(Config.GetRareItemDropAdd()==1f)
        {
            rareDropTxt.color = Color.magenta;
            rareDropTxt.text += "(MAX)";
        }

        trBoard.UpdateScreen();

    }

    void OnEnable() // Object가 활성화 될 때
    {
        // Started and stopped by name, since the name-based StopCoroutine in OnDisable only ends
        // coroutines started by name.
        StartCoroutine("UpdateFunc");
    }

    void OnDisable() // Object가 비활성화 될 때
    {
        StopCoroutine("UpdateFunc");
    }

    IEnumerator UpdateFunc() // 0.5초 단위로 Status 정보 변경 체크
    {        
        while (true)
        {
            UpdateScreen();                        
            yield return new WaitForSeconds(0.5f);
        }
    }

    void UpdateScreen() //화면 출력
    {
        itemInfo1.text = Config.TREASURE_GOBLIN_BUY_COST.ToString("#,##0"); 

        nowInfo1.text = "보물거지 등장하기";

        // Stats are only filled in once the goblin has been bought.
        if(save.countTreasure >= 1)
        {
            ShowBoard();
        }

    }


    public void BuyTreasureGoblin() //보물거지 등장
    {        
        // With too little gold nothing changes and nothing is saved.
        if (click.totalGold >= Config.TREASURE_GOBLIN_BUY_COST)
        {
            click.totalGold -= Config.TREASURE_GOBLIN_BUY_COST;
            save.countTreasure++;

            buyTreasure.SetActive(false);
            treasureOpen.SetActive(true);

            save.SaveTreasure();

            // StartTimer itself refuses to run if the goblin is hidden or a timer is already
            // running.
            GameManager.Instance.treasureGoblin.StartTimer();
        }     
    }

    public void OnClickShowTG() //보물거지 보여주기
    {
        if(save.countTreasure>=1 && save.hideTreasure == 1)
        {
            save.hideTreasure = 0;
            save.SaveTreasure();

            ShowTgMode();            
            GameManager.Instance.treasureGoblin.StartTimer();
        }
    }

    public void OnClickHideTG() //보물거지 숨기기
    {
        if(save.countTreasure>=1 && save.hideTreasure == 0)
        {
            save.hideTreasure = 1;
            save.SaveTreasure();

            // Only the flag and labels change here; StartTimer refuses to start while the flag is
            // 1, but an already running timer is not stopped by this method.
            HideTgMode();
        }
    }

    void ShowTgMode()
    {
        icon_hide.SetActive(false);
        buyTxt.text = "보물거지 출현 중!";
    }

    void HideTgMode()
    {
        icon_hide.SetActive(true);
        buyTxt.text = "보물거지 숨어 있는 중...";
    }



}
