/*
 * Shows a rewarded Unity Ads video and reports a finished view back to the caller. The constructor
 * initializes the SDK, ShowAD keeps the caller's delegate and shows the zone only when it is
 * ready, and the result handler calls that delegate for a finished view.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
using UnityEngine.UI;


public class Ad_UnityAds
{
    // Unity Ads 관리 페이지에 로그인해서 게임ID확인
    private const string GAME_ID = "YOUR_UNITY_ADS_GAME_ID";
    // 광고목록 zone 더블클로 클립보드로 복사
    private const string ZONE_ID = "rewardedVideoZone";
    AdManager adMgr;
    AdManager.OnVideoComplete OnVideoComplete;

    public Ad_UnityAds(AdManager pAdMgr)
    {
        adMgr = pAdMgr;
        Advertisement.Initialize(GAME_ID, false);
    }


    public void ShowAD(AdManager.OnVideoComplete pDeligate)
    {
        OnVideoComplete = pDeligate;
        // When the zone is not ready, nothing is shown, so the stored delegate is never called for
        // this request.
        var options = new ShowOptions { resultCallback = OnFinishedUnityAds };
        if(Advertisement.IsReady(ZONE_ID))
        {
            Advertisement.Show(ZONE_ID, options);
        }
    }

    void OnFinishedUnityAds(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("ShowResult.Finished");
                // Skipped and failed results only log, so the reward delegate runs only here.
                OnVideoComplete();
                break;
            case ShowResult.Skipped:
                Debug.Log("ShowResult.Skipped");
                break;
            case ShowResult.Failed:
                Debug.Log("ShowResult.Failed");
                break;
        }
    }



    IEnumerator WaitForAD()
    {
        float currentTimeScale = Time.timeScale;
        Time.timeScale = 0f;

        yield return null;

        while (Advertisement.isShowing)
        {
            yield return null;
        }

        Time.timeScale = currentTimeScale;
    }
}
