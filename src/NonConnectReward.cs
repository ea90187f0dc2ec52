using UnityEngine;
using UnityEngine.UI;

public class NonConnectReward : MonoBehaviour
{
    public const string LAST_CONNECT_TIME = "lastConnectTime";

    /// <summary>
    /// 접속 보상 경감비율
    /// </summary>
    private const float GPC_REWARD_RATIO = 0.02f;

    /// <summary>
    /// 접속 보상 경감비율
    /// </summary>
    private const float GPS_REWARD_RATIO = 0.03f;

    private const float REWARD_RATIO = 2f / 3f;
    /// <summary>
    /// 하루의 초
    /// </summary>
    private const int DAY_SECONDS = 1 * 24 * 60 * 60;

    public Click click;
    /// <summary>
    /// 보상 알림창
    /// </summary>
    public GameObject messageBoard;
    /// <summary>
    /// 보상 창
    /// </summary>
    public GameObject rewardSet;

    public GameObject buffPet;
    public Text buffPetTxt;

    private double nonConnectTime;

    /// <summary>
    /// 보상금
    /// </summary>
    private float reward;


    void Start()
    {
        ChkNonConnectReward();
    }

    private void ChkNonConnectReward()
    {
        nonConnectTime = TimerManager.Instance.GetTimeSpan(LAST_CONNECT_TIME).TotalSeconds * -1;
        Debug.Log("nonConnectTime : " + nonConnectTime);
        // 비접속 보상시스템 온오프
        if (nonConnectTime > 0 && Config.IsJustStartUp)
        {
            rewardSet.gameObject.SetActive(true);
        }
        else if (reward == 0)
        {
            rewardSet.gameObject.SetActive(false);
        }
        Config.IsJustStartUp = false;

        if(GameManager.Instance.save.GetConnectBuffByPet() > 0)
        {
            buffPet.SetActive(true);
            buffPetTxt.text = "+" + GameManager.Instance.save.GetConnectBuffByPet().ToString("P0");
        }
    }
    
    public void OnClickConnectReward()
    {
        // 접속보상 계산기
        float income = click.goldperClick * GPC_REWARD_RATIO +
                            click.gpsScript.GetGoldPerSec() * GPS_REWARD_RATIO;
        reward = (float)(nonConnectTime * income);

        // 1일치보다 더 많이 받지 못함
        float limitMoney = income * (DAY_SECONDS);
        if (reward > limitMoney)
            reward = limitMoney;

        // nonConnectTime이 간혹 음수로 나오는 경우가 발생하여 처리
        if (reward < 0)
            reward *= -1;

        reward = reward * REWARD_RATIO + 1;

        reward *= 1f + GameManager.Instance.save.GetConnectBuffByPet();

        // rewardSet닫기
        rewardSet.gameObject.SetActive(false);

        // 보상금 획득 메세지창 띄우기
        messageBoard.gameObject.SetActive(true);
        messageBoard.GetComponentInChildren<Text>().text =
            "당신이 없는 동안 거지가 "+CurrencyConverter.Instance.GetCurrencyIntoString(reward)+" 원을 벌었습니다!";

        // 보상금 지급
        click.totalGold = click.totalGold + reward;

        // 타이머 초기화
        TimerManager.Instance.SetTimer(LAST_CONNECT_TIME, 0);
        PlayerPrefs.Save();

        Invoke("DisappearMsg", 3f);
    }

    /// <summary>
    /// 메시지 창 사라짐
    /// </summary>
    private void DisappearMsg()
    {
        reward = 0;
        nonConnectTime = 0;
        messageBoard.gameObject.SetActive(false);
    }
}
