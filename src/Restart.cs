/*
 * Opens a confirm window for wiping all saved data, then reloads the current scene.
 */
using UnityEngine;

public class Restart : MonoBehaviour {

	public GameObject clearAllConfirmWin;

	public void OnClickCancel()
	{
		CloseWin ();
	}

	public void OnClickClearAll()
	{
		clearAllConfirmWin.SetActive (true);
	}

    public void OnClickClearAllConfirmOK()
    {
        GameManager.Instance.save.AllDel();

        // 현재 화면 refresh
        Debug.Log("refresh screen!!!");
        Application.LoadLevel(Application.loadedLevelName);
    }

	void CloseWin()
	{
		// Destroys this whole object, not just the confirm window.
		Destroy(gameObject);	
	}
}
