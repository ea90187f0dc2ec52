/*
 * Quits the application, or cancels by destroying this dialog's GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

public class ConfirmQuit : MonoBehaviour {
	public void OnClickQuit() {
		Application.Quit ();
	}

	public void OnClickCancel() {
		Destroy (gameObject);
	}
}
