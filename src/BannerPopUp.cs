/*
 * Shows a reward banner one second after start unless its saved flag is already 1. Accepting opens
 * a store page, grants 5 cash_super once, saves the flag and hides the banner.
 */
using UnityEngine;

public class BannerPopUp : MonoBehaviour {

    public GameObject contents;

    void Start()
    {
        contents.SetActive(false);
        // The check is deferred one second, so the banner stays hidden for at least that long.
        Invoke("LazyChk", 1f);
    }

    private void LazyChk()
    {
        if (!IsClicked())
            contents.SetActive(true);
    }

    private bool IsClicked()
    {
        return (GameManager.Instance.save.bannerClicked_ticklewar == 1);
    }

    public void GoLink()
    {
        Application.OpenURL("market://details?id=com.meldebex.ticklewar");
    }

    public void OnClickOk()
    {
        GoLink();
        GiveReward();
        OnClickCancel();
    }

    public void OnClickCancel()
    {
        contents.SetActive(false);
    }

    private void GiveReward()
    {
        GameManager.Instance.click.cash_super += 5;
        GameManager.Instance.save.bannerClicked_ticklewar = 1;
        GameManager.Instance.save.SaveBannerTicklewar();
        GameManager.Instance.save.SaveData();
    }
}
