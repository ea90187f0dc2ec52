/*
 * Runs a five-button skill and item bar. Each per-button method maps an index to a call: 0 to 3 go
 * to GameManager.Instance.click.items and 4 goes to GameManager.Instance.dosa, and indices outside
 * 0 to 4 fall through to a neutral result. Callers use these methods to query disabled, ready,
 * playing and cooltime state and to fire the action. While the component is enabled, a coroutine
 * refreshes the two currency labels once a second. The up and down handlers show or hide the skill
 * bar, move the menu container and record the choice through save, and ChkSkillBarState replays
 * that saved choice.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class FavoriteMenu : MonoBehaviour
{
    /// <summary>
    /// These are compared against save.showSkillBar in ChkSkillBarState, but only BTN_UP is
    /// checked, so any other stored value, not just 0, takes the down path.
    /// </summary>
    public static int BTN_DOWN = 0;
    public static int BTN_UP = 1;

    public Text mana;
    public Text goldenMana;
    public SetActive menuScript;
    public GameObject container_skillBar;

    public GameObject container_menu;
    public Button btn_up;
    public Button btn_down;
    public Save save;
    
    /// <summary>
    /// Buttons 0 and 2 pair with isSuperGPCMode, and 1 and 3 with isSuperGPSMode. With
    /// isSuperGPCMode true, button 2 is never disabled, and button 0 is disabled unless
    /// IsEnabledGold3x is true. With the mode false, button 0 is never disabled.
    /// </summary>
    public bool IsDisabledBtn(int btnIdx)
    {
        switch (btnIdx)
        {
            case 0:
                return (GameManager.Instance.click.items.isSuperGPCMode && !GameManager.Instance.click.items.IsEnabledGold3x());
             
            case 1:
                return (GameManager.Instance.click.items.isSuperGPSMode && !GameManager.Instance.click.items.IsEnabledSpeed3x());
               
            case 2:
                return (!GameManager.Instance.click.items.isSuperGPCMode && !GameManager.Instance.click.items.IsEnabledGold_super());
              
            case 3:
                return (!GameManager.Instance.click.items.isSuperGPSMode && !GameManager.Instance.click.items.IsEnabledSpeed_super());

            case 4:
                return (GameManager.Instance.dosa.IsLocked());
        }
        return false;
    }

    public bool IsReadyBtn(int btnIdx)
    {
        switch (btnIdx)
        {
            case 0:
                return (GameManager.Instance.click.items.IsEnabledGold3x());

            case 1:
                return (GameManager.Instance.click.items.IsEnabledSpeed3x());

            case 2:
                return (GameManager.Instance.click.items.IsEnabledGold_super());

            case 3:
                return (GameManager.Instance.click.items.IsEnabledSpeed_super());

            case 4:
                return (GameManager.Instance.dosa.IsReadySkill());
        }
        return false;
    }

    /// <summary>
    /// For 0 to 3 this is the negation of the matching IsReadyBtn check, so each of those buttons
    /// is exactly one of ready or playing. Only button 4 asks dosa separately.
    /// </summary>
    public bool IsPlayingBtn(int btnIdx)
    {
        switch (btnIdx)
        {
            case 0:
                return (!GameManager.Instance.click.items.IsEnabledGold3x());

            case 1:
                return(!GameManager.Instance.click.items.IsEnabledSpeed3x());

            case 2:
                return(!GameManager.Instance.click.items.IsEnabledGold_super());

            case 3:
                return(!GameManager.Instance.click.items.IsEnabledSpeed_super());

            case 4:
                return(GameManager.Instance.dosa.IsPlayingSkill());
        }
        return false;
    }

    /// <summary>
    /// Only button 4 reports a cooltime, even though GetCoolTimeRate also returns rates for 0 to 3.
    /// </summary>
    public bool IsCooltimeBtn(int btnIdx)
    {
        switch (btnIdx)
        {
            case 4:
                return GameManager.Instance.dosa.IsCoolTimeSkill();
        }
        return false;
    }

    /// <summary>
    /// Buttons 0 and 2 share one gold rate and 1 and 3 share one speed rate, so both buttons of a
    /// pair always show the same value.
    /// </summary>
    public float GetCoolTimeRate(int btnIdx)
    {
        switch (btnIdx)
        {
            case 0:
            case 2:
                return GameManager.Instance.click.items.GetCooltimeRate_gold();

            case 1:
            case 3:
                return GameManager.Instance.click.items.GetCooltimeRate_speed();

            case 4:
                return GameManager.Instance.dosa.GetCoolTimeRate();
        }

        return 0f;
    }

    /// <summary>
    /// Only button 4 has cooltime text; every other index gets an empty string.
    /// </summary>
    public string GetCoolTimeStr(int btnIdx)
    {
        switch (btnIdx)
        {
            case 4:
                return GameManager.Instance.dosa.GetCoolTimeStr();
        }
        return string.Empty;
    }

    /// <summary>
    /// Indices outside 0 to 4 do nothing. Button 1 calls SpeedGold3x, not a click method.
    /// </summary>
    public void OnClickBtn(int btnIdx)
    {
        switch (btnIdx)
        {
            case 0:
                GameManager.Instance.click.items.ClickGold3x();
                break;

            case 1:
                GameManager.Instance.click.items.SpeedGold3x();
                break;

            case 2:
                GameManager.Instance.click.items.ClickGold_super();
                break;

            case 3:
                GameManager.Instance.click.items.SpeedGold_super();
                break;

            case 4:
                GameManager.Instance.dosa.UseSkill1();
                break;
        }
    }

    public void OnClickItemBtn()
    {
        menuScript.Item();
    }

    void OnEnable()
    {
        // The coroutine is started by name so that OnDisable can stop it with the same string.
        // Each enable starts a fresh loop.
        StartCoroutine("UpdateFunc");
    }

    void OnDisable()
    {
        StopCoroutine("UpdateFunc");
    }

    IEnumerator UpdateFunc()
    {
        // The labels refresh immediately on enable and then after every second of scaled game
        // time, until the coroutine is stopped.
        while (true)
        {
            UpdateManaCnt();
            yield return new WaitForSeconds(1f);
        }
    }

    private void UpdateManaCnt()
    {
        // Returns without touching the labels if the GameManager instance does not exist yet.
        if (GameManager.Instance == null)
            return;

        // "N0" groups thousands with no decimals in the current culture; for example, 12345
        // becomes "12,345" under en-US before the suffix is appended.
        mana.text = GameManager.Instance.click.cash.ToString("N0") + "개";
        goldenMana.text = GameManager.Instance.click.cash_super.ToString("N0") + "개";
    }

    public void OnClickBtnUp()
    {
        btn_up.gameObject.SetActive(false);
        btn_down.gameObject.SetActive(true);
        container_skillBar.SetActive(true);
        // The up state puts the menu at its local origin, and the down state raises it 80 units on
        // y.
        container_menu.GetComponent<RectTransform>().localPosition = new Vector3(0f, 0f, 0f);

        save.SetSkillBarStateUp();
    }

    public void OnClickBtnDown()
    {
        btn_up.gameObject.SetActive(true);
        btn_down.gameObject.SetActive(false);
        container_skillBar.SetActive(false);
        container_menu.GetComponent<RectTransform>().localPosition = new Vector3(0f, 80f, 0f);

        save.SetSkillBarStateDown();
    }

    /// <summary>
    /// Restoring goes through the click handlers, so it also writes the same state back through
    /// save.
    /// </summary>
    public void ChkSkillBarState()
    {
        Debug.Log("save.showSkillBar = " + save.showSkillBar);
        if (save.showSkillBar == BTN_UP)
            OnClickBtnUp();
        else
            OnClickBtnDown();
    }
}
