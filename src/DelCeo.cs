/*
 * Deletes the stored CEO count, CEO cost and click power keys, sets the save pause flag, then
 * reloads the current scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class DelCeo : MonoBehaviour
{
    public void CeoDel()
    {
        PlayerPrefs.DeleteKey("ceocount");
        PlayerPrefs.DeleteKey("ceocost");
        PlayerPrefs.DeleteKey("clickPower");
        GameManager.Instance.save.pause = true;
        Application.LoadLevel(Application.loadedLevelName);
    }

}
