/*
 * Drives a cloud save screen. On start it asks GooglePlaySavedGamesManager for the snapshot named
 * by SAVE_NAME; if that snapshot holds data, it unlocks the load button and shows the snapshot's
 * modification time. The save and load buttons open confirmation windows. Confirming disables the
 * button, swaps its label for a progress text and starts an asynchronous request, and the
 * request's callback restores the label, enables the button and refreshes the time. Game data
 * moves as a string between this class and a SaveToCloud component on the same GameObject. Each
 * callback unsubscribes itself on entry, so one subscription answers one request; parallel iOS
 * handlers follow the same pattern over ISN_GameSaves and a GK_SavedGame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CloudSave : MonoBehaviour {

	/// <summary>
	/// Confirmation windows opened by OnClickSave and OnClickLoad; OnClickConfirmCancel hides both
	/// together.
	/// </summary>
	public GameObject confirmWin_save;
	public GameObject confirmWin_load;

	/******************************************************************************
	* Placeholders for UI
	******************************************************************************/
	public Button loadButtonFromCloud;
	public Button loadingBtn;
	public Button savingBtn;
	public Text lastSaveTxt;
	public Text descTxt;

	/// <summary>
	/// Button labels captured when a save or load is confirmed, so the callbacks can put them back
	/// once the request finishes.
	/// </summary>
	string loadingBtnMsg;
	string savingBtnMsg;

	/******************************************************************************
	* Some internals vars
	******************************************************************************/
	const string SAVE_NAME = "saveData";

	/// <summary>
	/// Text UpdateScreen copies into lastSaveTxt; starts as a progress text and is replaced by a
	/// formatted time when a snapshot is found or saved.
	/// </summary>
	string cloudSaveTime;
	/// <summary>
	/// Last snapshot string received, from the start-up check or from a load.
	/// </summary>
	string loadedDataAll;

	/// <summary>
	/// The load button's own image colour, read before it is greyed so the callbacks can restore
	/// it.
	/// </summary>
	Color btnColor;

	void Start() {
		// init texts
		cloudSaveTime = "loading...";

		// disable load button
		loadButtonFromCloud.enabled = false;
		// Must be read before the next line overwrites it with gray, otherwise the callbacks would
		// restore gray.
		btnColor = loadButtonFromCloud.GetComponentInChildren <Image> ().color;
		loadButtonFromCloud.GetComponentInChildren <Image> ().color = Color.gray;

		// initalize
		GooglePlaySavedGamesManager.ActionGameSaveLoaded += OnInit_android;
		// The handler is attached before the request so the reply cannot arrive unheard;
		// OnInit_android removes itself when it fires.
		SA_Singleton<GooglePlaySavedGamesManager>.Instance.LoadSpanshotByName(SAVE_NAME);
	}

	void OnDestroy() {
		// Removing a handler that isn't registered leaves a C# delegate unchanged, so all three
		// can be removed whichever requests are still pending.
		GooglePlaySavedGamesManager.ActionGameSaveLoaded -= OnInit_android;
		GooglePlaySavedGamesManager.ActionGameSaveLoaded -= LoadFromCloud_cb;
		GooglePlaySavedGamesManager.ActionGameSaveResult -= ActionGameSaveResult;
	}

	/// <summary>
	/// An empty time clears the label; any other value, including the initial progress text, is
	/// shown as is.
	/// </summary>
	void UpdateScreen() {
		// init texts
		if(cloudSaveTime != string.Empty)
			lastSaveTxt.text = cloudSaveTime;
		else
			lastSaveTxt.text = string.Empty;
	}

	/// <summary>
	/// Used by the Cancel button and by both save callbacks to close the window after saving.
	/// </summary>
	public void OnClickConfirmCancel() {
		confirmWin_save.SetActive (false);
		confirmWin_load.SetActive (false);
	}

	public void OnClickConfirmSave() {
		Debug.Log ("Start Saving...");

		savingBtn.enabled = false;
		// The label is stored before it is replaced, otherwise ActionGameSaveResult would restore
		// the progress text.
		savingBtnMsg = savingBtn.GetComponentInChildren<Text>().text;
		savingBtn.GetComponentInChildren<Text>().text = "Saving...";
		Save_android ();
	}

	public void OnClickConfirmLoad() {
		Debug.Log ("Start Loading...");

		loadingBtn.enabled = false;
		loadingBtnMsg = loadingBtn.GetComponentInChildren<Text>().text;
		loadingBtn.GetComponentInChildren<Text>().text = "Loading...";
		// LoadFromCloud_cb restores button and label; unlike saving, the confirmation window stays
		// open after a load.
		Load_android ();
	}

	public void OnClickSave() {
		confirmWin_save.SetActive(true);
	}

	public void OnClickLoad() {
		confirmWin_load.SetActive(true);
	}


	/******************************************************************************
	* iCloudManager Events
	******************************************************************************/

	void OnInit_iOS (ISN_Result result) {
		// Unsubscribes first so this runs once per initialisation.
		iCloudManager.OnCloudInitAction -= OnInit_iOS;

		if (result.IsSucceeded) {
			Debug.Log ("iCloud Initialisation Success!");

			Debug.Log ("stating FetchSavedGames...");
			// Attached before fetching; InitLoad_iOS removes it on arrival.
			ISN_GameSaves.ActionSavesFetched += InitLoad_iOS;
			ISN_Singleton<ISN_GameSaves>.Instance.FetchSavedGames ();
		} else {
			Debug.Log ("iCloud Initialisation Failed!");
		}
	}

	void InitLoad_iOS(GK_FetchResult res){
		ISN_GameSaves.ActionSavesFetched -= InitLoad_iOS;

		if (res.IsSucceeded) {
			Debug.Log(res.SavedGames.Count + " saves loaded");
			if(res.SavedGames.Count > 0) {

				// Only the first fetched save is kept. Load_iOS reads from this field, so it needs
				// a successful fetch or save first.
				this.save = res.SavedGames[0];

				// enable button
				loadButtonFromCloud.enabled = true;
				loadButtonFromCloud.GetComponentInChildren <Image> ().color = btnColor;

				cloudSaveTime = save.ModificationDate.ToString();
				UpdateScreen();
				loadingBtn.enabled = true;
				loadingBtn.GetComponentInChildren<Text>().text = loadingBtnMsg;
			} else {
				this.save = null;
				// With no saves, the load button is left as it was and the label shows NO DATA.
				lastSaveTxt.text = "NO DATA";
			}
		} else {
			Debug.Log("Failed: " + res.Error.Description);
		}
	}

	/******************************************************************************
	* OS specific SaveGame Actions
	******************************************************************************/
	GK_SavedGame save;

	/******************************************************************
	* iOS
	*******************************************************************/
	void Save_iOS() {
		ISN_GameSaves.ActionGameSaved += HandleActionGameSaved;	

		string dataFromManager = gameObject.GetComponent<SaveToCloud>().GetSaveData();
		// Encoded as UTF-8; HandleActionDataLoaded decodes with UTF-8, so both ends must agree.
		byte[] data = System.Text.Encoding.UTF8.GetBytes(dataFromManager);

		// Stored under a fixed name, separate from the SAVE_NAME used by the Android path.
		ISN_Singleton<ISN_GameSaves>.Instance.SaveGame (data, "savedgame1");
	}

	void HandleActionGameSaved(GK_SaveResult res) {
		ISN_GameSaves.ActionGameSaved -= HandleActionGameSaved;

		if (res.IsSucceeded) {
			Debug.Log ("Saved");

			//it's actually not important to set this new saved game to the lates save game
			save = res.SavedGame;
			cloudSaveTime = save.ModificationDate.ToString();
			UpdateScreen();
		} else {
			Debug.Log ("Failed: " + res.Error.Description);
		}

		// Restored on success and failure alike, then the window is closed.
		savingBtn.enabled = true;
		savingBtn.GetComponentInChildren<Text>().text = savingBtnMsg;
		OnClickConfirmCancel();
	}

	/******************************************************
	* iOS
	*******************************************************/

	void Load_iOS() {
		// The handler is attached before LoadData so the result is caught.
		save.ActionDataLoaded += HandleActionDataLoaded;
		save.LoadData ();
	}

	//the actual data returned, byte[] to be parsed and loaded into the game
	void HandleActionDataLoaded(GK_SaveDataLoaded res) {
		save.ActionDataLoaded -= HandleActionDataLoaded;

		if (res.IsSucceeded) {
			string result = System.Text.Encoding.UTF8.GetString(res.SavedGame.Data);
			Debug.Log ("Data loaded. data = " + result);
			// Hands the decoded string to SaveToCloud.Load, the counterpart of the GetSaveData
			// used when saving.
			gameObject.GetComponent<SaveToCloud>().Load(result);
		} else {
			Debug.Log("Failed: " + res.Error.Description);
		}
	}

	/******************************************************
	* Android
	******************************************************/

	void OnInit_android(GP_SpanshotLoadResult result) {
		// initalization ...
		GooglePlaySavedGamesManager.ActionGameSaveLoaded -= OnInit_android;

		if(result.IsSucceeded) {
			GP_SnapshotMeta meta = result.Snapshot.meta;

			Debug.Log ("Meta.Title: " + meta.Title);
			Debug.Log ("Meta.Description: " + meta.Description);
			Debug.Log ("Meta.CoverImageUrl): " + meta.CoverImageUrl);
			Debug.Log ("Meta.LastModifiedTimestamp: " + meta.LastModifiedTimestamp);
			Debug.Log ("byte: " + result.Snapshot.stringData);

			loadedDataAll = result.Snapshot.stringData;
			// An empty snapshot string counts as no save: returning here leaves the load button
			// disabled and greyed and the time label unchanged.
			if(loadedDataAll == string.Empty) {
				return;
			}

			loadButtonFromCloud.enabled = true;
			loadButtonFromCloud.GetComponentInChildren <Image> ().color = btnColor;
			// GetTimeStr reads LastModifiedTimestamp as milliseconds since the Unix epoch.
			cloudSaveTime = GetTimeStr( meta.LastModifiedTimestamp );
			UpdateScreen();
			loadingBtn.enabled = true;
		} else {
			Debug.Log("Games Load Failed");
			// On failure, the load button's label shows the error text.
			loadingBtn.GetComponentInChildren<Text>().text = "Game Load Failed";
		}
	}

	void Load_android() {
		GooglePlaySavedGamesManager.ActionGameSaveLoaded += LoadFromCloud_cb;
		// Requests the snapshot again instead of reusing loadedDataAll, so the load uses the cloud
		// copy as it is at click time.
		SA_Singleton<GooglePlaySavedGamesManager>.Instance.LoadSpanshotByName(SAVE_NAME);
	}

	void LoadFromCloud_cb(GP_SpanshotLoadResult result) {
		GooglePlaySavedGamesManager.ActionGameSaveLoaded -= LoadFromCloud_cb;

		if(result.IsSucceeded) {
			GP_SnapshotMeta meta = result.Snapshot.meta;

			Debug.Log ("Meta.Title: " + meta.Title);
			Debug.Log ("Meta.Description: " + meta.Description);
			Debug.Log ("Meta.CoverImageUrl): " + meta.CoverImageUrl);
			Debug.Log ("Meta.LastModifiedTimestamp: " + meta.LastModifiedTimestamp);
			Debug.Log ("byte: " + result.Snapshot.stringData);

			loadedDataAll = result.Snapshot.stringData;
			gameObject.GetComponent<SaveToCloud>().Load (loadedDataAll);
		} else {
			Debug.Log("Games Load Failed");
		}

		// Restored on both outcomes so the button doesn't stay on its progress text.
		loadingBtn.enabled = true;
		loadingBtn.GetComponentInChildren<Text>().text = loadingBtnMsg;
	}

	/******************************************************
	* Android
	******************************************************/

	void Save_android() {
		// Runs as a coroutine because the screenshot must be read after the frame is rendered.
		StartCoroutine (MakeScreenshotAndSaveGameData ());
	}

	IEnumerator MakeScreenshotAndSaveGameData() {
		// ReadPixels reads the screen buffer, which is only complete at the end of the frame.
		yield return new WaitForEndOfFrame();

		//Create screenshot
		int width = Screen.width;
		int height = Screen.height;
		// RGB24 without mipmaps at full screen size; for example, 1920x1080 needs 1920*1080*3 =
		// 6,220,800 bytes.
		Texture2D Screenshot = new Texture2D(width, height, TextureFormat.RGB24, false);
		Screenshot.ReadPixels(new Rect(0, 0, width, height), 0, 0);
		Screenshot.Apply();

		//create new save
		string currentSaveName = SAVE_NAME;
		// Local time, in the same MM/dd/yyyy H:mm:ss pattern that GetTimeStr produces.
		string description = DateTime.Now.ToString("MM/dd/yyyy H:mm:ss");

		String saveData = gameObject.GetComponent<SaveToCloud>().GetSaveData();

		// Attached before the request; ActionGameSaveResult removes it on arrival.
		GooglePlaySavedGamesManager.ActionGameSaveResult += ActionGameSaveResult;	

		// save
		SA_Singleton<GooglePlaySavedGamesManager>.Instance.CreateNewSnapshot(currentSaveName, description, Screenshot, saveData, 1L);
		// Texture2D holds native memory that Destroy releases once the texture has been handed
		// over.
		Destroy (Screenshot);
	}

	/// <summary>
	/// On success, the new snapshot's time is shown and the load button is enabled and recoloured,
	/// since a snapshot now exists. In every case the save button and label are restored, the
	/// window is closed and the screen is refreshed.
	/// </summary>
	void ActionGameSaveResult(GP_SpanshotLoadResult result) {
		GooglePlaySavedGamesManager.ActionGameSaveResult -= ActionGameSaveResult;

		Debug.Log ("ActionGameSaveResult: " + result.Message);

		if (result.IsSucceeded) {
			Debug.Log ("Games Saved: " + result.Snapshot.meta.Title);
			cloudSaveTime = GetTimeStr (result.Snapshot.meta.LastModifiedTimestamp);
			loadButtonFromCloud.enabled = true;
			loadButtonFromCloud.GetComponentInChildren <Image> ().color = btnColor;
		} else {
			Debug.Log ("Games Save Failed");
		}

		savingBtn.enabled = true;
		savingBtn.GetComponentInChildren<Text>().text = savingBtnMsg;
		OnClickConfirmCancel();
		UpdateScreen();
	}

	/// <summary>
	/// Adds the milliseconds to the epoch with no time zone conversion; for example, 3600000 gives
	/// the epoch plus one hour, printed with hour 1.
	/// </summary>
	string GetTimeStr(double timestamp) {
		DateTime time = new DateTime(1970, 1, 1, 0, 0, 0, 0);
		time = time.AddMilliseconds(timestamp);
		return time.ToString("MM/dd/yyyy H:mm:ss");
	}
}
