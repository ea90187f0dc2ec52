/*
 * One-time present popup keyed by a PlayerPrefs flag; it appears at start until the flag is 1.
 * Answering yes, or answering no and then confirming, both end in GetPresent. GetPresent adds 5
 * cash_super, sets the flag, saves, and shows a message that hides itself after two seconds.
 */
using UnityEngine;

public class PopupXmasPresent : MonoBehaviour {

    private const string EVT_CODE = "evt_2015xmas_present";

    public GameObject popupImg;
    public GameObject confirmWin1;
    public GameObject confirmWin2;
    public GameObject getMsg;

    void Start()
    {
        int reward = PlayerPrefs.GetInt(EVT_CODE, 0);
        if (reward == 0)
            popupImg.SetActive(true);
    }

    public void OnClickGetPresent()
    {
        popupImg.SetActive(false);
        confirmWin1.SetActive(true);
    }

    public void OnClickYes()
    {
        confirmWin1.SetActive(false);
        GetPresent();
    }

    public void OnClickNo()
    {
        confirmWin1.SetActive(false);
        confirmWin2.SetActive(true);
    }

    public void OnClickConfirm()
    {
        confirmWin2.SetActive(false);
        GetPresent();
    }

    private void GetPresent()
    {
        GameManager.Instance.click.cash_super += 5;
        // Setting this flag keeps the popup hidden on later starts.
        PlayerPrefs.SetInt(EVT_CODE, 1);
        GameManager.Instance.save.SaveData();
        getMsg.gameObject.SetActive(true);

        Invoke("CloseGetMsg", 2f);
    }

    private void CloseGetMsg()
    {
        getMsg.gameObject.SetActive(false);
    }
}
