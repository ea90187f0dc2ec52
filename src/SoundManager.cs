/*
 * Plays clips from the sound array through this object's AudioSource. It also mutes or unmutes all
 * game audio through the global listener volume, dimming the sound button while muted. Each toggle
 * shows a status message for one second.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundManager : MonoBehaviour {
	public GameObject messageBoard;
	public Button soundBtn; 
	public AudioClip[] sound;

	public void SoundPlay(int Num){
		GetComponent<AudioSource> ().clip = sound [Num];
		GetComponent<AudioSource> ().Play ();
	}

	public void OnClickSoundBtn() {
		// Only a volume of exactly 0 counts as muted. Any other level is switched off.
		if (AudioListener.volume == 0) {
			SoundOn ();
		} else {
			SoundOff ();
		}
	}

	void SoundOff() {
		AudioListener.volume = 0;
		ShowMsg ("소리를 껐습니다");
		soundBtn.image.color = new Color (0.1f, 0.1f, 0.1f, 1f);
	}

	void SoundOn() {
		AudioListener.volume = 1;
		ShowMsg ("소리를 켰습니다");
		soundBtn.image.color = new Color (1f,1f,1f,1f);
	}

	void ShowMsg(string msg) {
		messageBoard.gameObject.SetActive (true);
		messageBoard.GetComponentInChildren<UnityEngine.UI.Text> ().text = msg;
		Invoke ("DisappearMsg", 1);
	}

	void DisappearMsg() {
		messageBoard.gameObject.SetActive (false);
	}
}
