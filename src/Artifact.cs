/*
 * Adds up artifact bonuses and toggles lock overlays for eleven artifacts. Each artifact unlocks
 * once its matching count20alba counter in the save is above zero. GetBuffPercent and Update read
 * the same eleven counters independently, so a counter turning positive both grants the Config
 * bonus and hides its lock on the next frame.
 */
using UnityEngine;

public class Artifact : MonoBehaviour
{
    public GameObject artifact1;
    public GameObject artifact2;
    public GameObject artifact3;
    public GameObject artifact4;
    public GameObject artifact5;
    public GameObject artifact6;
    public GameObject artifact7;
    public GameObject artifact8;
    public GameObject artifact9;
    public GameObject artifact10;
    public GameObject artifact11;
    
    /// <summary>
    /// Lock overlays, one per artifact, shown while the matching counter is zero or below.
    /// </summary>
    public GameObject artifact1Lock;
    public GameObject artifact2Lock;
    public GameObject artifact3Lock;
    public GameObject artifact4Lock;
    public GameObject artifact5Lock;
    public GameObject artifact6Lock;
    public GameObject artifact7Lock;
    public GameObject artifact8Lock;
    public GameObject artifact9Lock;
    public GameObject artifact10Lock;
    public GameObject artifact11Lock;
    public Save save;

    /// <summary>
    /// Any positive count grants the full bonus, so a count of 5 gives the same as 1. For example,
    /// counters 1 and 11 positive with the rest at 0 give ARTIFACT_BUFF_1 + ARTIFACT_BUFF_11, and
    /// all zero gives 0.
    /// </summary>
    public int GetBuffPercent()
    {
        int buff = 0;
        // A negative count is treated like zero and adds no bonus.
        if (save.count20alba1 > 0) buff += Config.ARTIFACT_BUFF_1;
        if (save.count20alba2 > 0) buff += Config.ARTIFACT_BUFF_2;
        if (save.count20alba3 > 0) buff += Config.ARTIFACT_BUFF_3;
        if (save.count20alba4 > 0) buff += Config.ARTIFACT_BUFF_4;
        if (save.count20alba5 > 0) buff += Config.ARTIFACT_BUFF_5;
        if (save.count20alba6 > 0) buff += Config.ARTIFACT_BUFF_6;
        if (save.count20alba7 > 0) buff += Config.ARTIFACT_BUFF_7;
        if (save.count20alba8 > 0) buff += Config.ARTIFACT_BUFF_8;
        if (save.count20alba9 > 0) buff += Config.ARTIFACT_BUFF_9;
        if (save.count20alba10 > 0) buff += Config.ARTIFACT_BUFF_10;
        if (save.count20alba11 > 0) buff += Config.ARTIFACT_BUFF_11;

        return buff;
    }
    /// <summary>
    /// Runs every frame rather than on events, so the locks reflect save changes without any notify
    /// call. Each block sets its overlay active when the counter is not positive.
    /// </summary>
    void Update()
    {
        // Counter 1 drives the lock for artifact 1; keep these indices aligned with
        // GetBuffPercent.
        if(save.count20alba1 > 0)
        {
            artifact1Lock.SetActive(false);
        }
        else
        {
            artifact1Lock.SetActive(true);
        }

        if (save.count20alba2 > 0)
        {
            artifact2Lock.SetActive(false);
        }
        else
        {
            artifact2Lock.SetActive(true);
        }

        if (save.count20alba3 > 0)
        {
            artifact3Lock.SetActive(false);
        }
        else
        {
            artifact3Lock.SetActive(true);
        }

        if (save.count20alba4 > 0)
        {
            artifact4Lock.SetActive(false);
        }
        else
        {
            artifact4Lock.SetActive(true);
        }

        if (save.count20alba5 > 0)
        {
            artifact5Lock.SetActive(false);
        }
        else
        {
            artifact5Lock.SetActive(true);
        }

        if (save.count20alba6 > 0)
        {
            artifact6Lock.SetActive(false);
        }
        else
        {
            artifact6Lock.SetActive(true);
        }

        if (save.count20alba7 > 0)
        {
            artifact7Lock.SetActive(false);
        }
        else
        {
            artifact7Lock.SetActive(true);
        }

        if (save.count20alba8 > 0)
        {
            artifact8Lock.SetActive(false);
        }
        else
        {
            artifact8Lock.SetActive(true);
        }

        if (save.count20alba9 > 0)
        {
            artifact9Lock.SetActive(false);
        }
        else
        {
            artifact9Lock.SetActive(true);
        }

        if (save.count20alba10 > 0)
        {
            artifact10Lock.SetActive(false);
        }
        else
        {
            artifact10Lock.SetActive(true);
        }

        // Slot 11 here mirrors ARTIFACT_BUFF_11 in GetBuffPercent.
        if (save.count20alba11 > 0)
        {
            artifact11Lock.SetActive(false);
        }
        else
        {
            artifact11Lock.SetActive(true);
        }

    }

}
