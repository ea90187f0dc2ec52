/*
 * Walks the player through seven cards, each Next hiding the current card and showing the
 * following one. The last card grants 100 cash and sets a PlayerPrefs flag, after which StartEvent
 * does nothing.
 */
using UnityEngine;

public class EventCard : MonoBehaviour
{
    public static string BOSANG_V37 = "bosang_v37";

    public GameObject eventCard1;
    public GameObject eventCard2;
    public GameObject eventCard3;
    public GameObject eventCard4;
    public GameObject eventCard5;
    public GameObject eventCard6;
    public GameObject eventCard7;

    public Click click;

    public void StartEvent()
    {
        // The flag is written only at the final card, so until the seventh card is passed, each
        // StartEvent begins again at card 1.
        if (PlayerPrefs.GetInt(BOSANG_V37, 0) == 1)
            return;
        eventCard1.SetActive(true);
    }

    public void OnClickNext1()
    {
        eventCard1.SetActive(false);
        eventCard2.SetActive(true);
    }

    public void OnClickNext2()
    {
        eventCard2.SetActive(false);
        eventCard3.SetActive(true);
    }

    public void OnClickNext3()
    {
        eventCard3.SetActive(false);
        eventCard4.SetActive(true);
    }

    public void OnClickNext4()
    {
        eventCard4.SetActive(false);
        eventCard5.SetActive(true);
    }

    public void OnClickNext5()
    {
        eventCard5.SetActive(false);
        eventCard6.SetActive(true);
    }

    public void OnClickNext6()
    {
        eventCard6.SetActive(false);
        eventCard7.SetActive(true);
    }

    public void OnClickNext7()
    {
        Bosang();
        eventCard7.SetActive(false);
    }

    private void Bosang()
    {
        // Uses the Click assigned on this component rather than the one on GameManager.
        click.cash += 100;
        PlayerPrefs.SetInt(BOSANG_V37, 1);
    }
}
