/*
 * Writes the game version into this object's Text one second after Start.
 */
using UnityEngine;

public class ShowVersion : MonoBehaviour {
	void Start () {
		Invoke ("ShowTxt", 1f);
	}
	
	void ShowTxt() {
		gameObject.GetComponent<UnityEngine.UI.Text> ().text = "Ver. " + GameManager.Instance.version;
	}
}
