/*
 * Mirrors one FavoriteMenu slot, chosen by btnIdx, as a button state. Start, the one-second
 * coroutine and every accepted click ask the parent FavoriteMenu for the state and set the
 * disabled cover, cooldown text and ring to match. Update redraws the ring fill every frame, and
 * the cooldown text too while it is shown. Clicks reach FavoriteMenu only in READY.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class FavoriteMenuButton : MonoBehaviour
{
    public enum STATE
    {
        DISABLED = 0,
        READY,
        PLAYING,
        COOLTIME,
    }

    public int btnIdx;
    public Image disabledBtn;
    public Image coolTimeRing;
    public Text coolTimeTxt;

    private FavoriteMenu fMenu;
    private STATE currentState;

    void Start()
    {
        ChkAcivity();
    }

    public void OnClickButton()
    {
        if (currentState == STATE.READY)
        {
            fMenu.OnClickBtn(btnIdx);
            // Re-checks at once so the new state shows without waiting for the next one-second
            // poll.
            ChkAcivity();
        }   
    }

    void Update()
    {
        if (GameManager.Instance == null)
            return;

        coolTimeRing.fillAmount = fMenu.GetCoolTimeRate(btnIdx);

        if (!coolTimeTxt.gameObject.activeSelf)
            return;

        coolTimeTxt.text = fMenu.GetCoolTimeStr(btnIdx);
    }

    private void ChkAcivity()
    {
        if (GameManager.Instance == null)
            return;

        // Looked up on each check; GetComponentInParent also searches this object itself.
        fMenu = gameObject.GetComponentInParent<FavoriteMenu>();

        // Checked in priority order: cooldown wins over disabled, and disabled over playing. When
        // no check matches, currentState keeps its previous value, which starts as DISABLED.
        if (fMenu.IsCooltimeBtn(btnIdx))
            currentState = STATE.COOLTIME;
        else if (fMenu.IsDisabledBtn(btnIdx))
            currentState = STATE.DISABLED;
        else if (fMenu.IsPlayingBtn(btnIdx))
            currentState = STATE.PLAYING;
        else if (fMenu.IsReadyBtn(btnIdx))
            currentState = STATE.READY;

        // Reset to white on each pass so that the magenta set for cooldown does not carry over
        // into other states.
        coolTimeRing.color = Color.white;

        switch (currentState)
        { 
            case STATE.DISABLED:
                disabledBtn.gameObject.SetActive(true);
                coolTimeTxt.gameObject.SetActive(false);
                coolTimeRing.gameObject.SetActive(false);
                break;

            case STATE.READY:
                disabledBtn.gameObject.SetActive(false);
                coolTimeTxt.gameObject.SetActive(false);
                coolTimeRing.gameObject.SetActive(false);
                break;

            case STATE.PLAYING:
                disabledBtn.gameObject.SetActive(true);
                coolTimeTxt.gameObject.SetActive(false);
                coolTimeRing.gameObject.SetActive(true);
                break;

            // Reached only for COOLTIME, the one value without its own case.
            default:
                disabledBtn.gameObject.SetActive(true);
                coolTimeTxt.gameObject.SetActive(true);
                coolTimeRing.gameObject.SetActive(true);
                coolTimeRing.color = Color.magenta;
                break;
        }
    }

    void OnEnable()
    {
        StartCoroutine("UpdateFunc");
    }

    void OnDisable()
    {
        StopCoroutine("UpdateFunc");
    }

    IEnumerator UpdateFunc()
    {
        while (true)
        {
            ChkAcivity();
            yield return new WaitForSeconds(1f);
        }
    }
}
