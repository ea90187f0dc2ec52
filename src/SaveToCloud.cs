/*
 * Converts a fixed set of PlayerPrefs entries to and from a single text string, presumably so it
 * can be stored remotely. GetSaveData reads every listed key, plus four slot-prefixed copies of
 * each, and joins them as name|value pairs separated by '&'. Load does the reverse: SetLoadedData
 * parses the string into the loadedData dictionary, the LoadInt, LoadFloat and LoadString helpers
 * write each entry back into PlayerPrefs, and then the "mainPlay" scene is reloaded. A value
 * survives the round trip only if Load reads the same keys that GetSaveData wrote.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System;

public class SaveToCloud : MonoBehaviour {

	//Value Separate

	const char DIV_INNER = '|';
	const char DIV_OUTTER = '&';

	/// <summary>
	/// Each SaveX and LoadX call handles this many slot-prefixed keys, slot0 to slot3, plus the
	/// unprefixed key.
	/// </summary>
	const int TOTAL_SLOT_NUM = 4;

	/// <summary>
	/// GetSaveData clears this buffer and then fills it. The SaveX helpers append to it, so they
	/// are only meaningful when called from GetSaveData.
	/// </summary>
	string saveData = string.Empty;

	/// <summary>
	/// SetLoadedData rebuilds this lookup on each Load. GetDataStr reads from it, so it must be
	/// filled before any LoadX helper runs.
	/// </summary>
	Dictionary<string, string> loadedData;

	string GetSlotCode(string name, int i)
	{
		// Builds the per-slot key name, for example GetSlotCode("gold", 2) gives "slot2_gold".
		string ret = "slot" + i + '_' + name;
		return ret;
	}

	/// <summary>
	/// Appends five pairs for one key. For example, SaveInt("count1") adds "slot0_count1|5&amp;"
	/// through "slot3_count1|..&amp;" and then "count1|..&amp;". PlayerPrefs.GetInt returns 0 for a
	/// missing key, so absent keys are still written.
	/// </summary>
	void SaveInt(string name) {
		for (int i = 0; i < TOTAL_SLOT_NUM; i++) {
			saveData += GetSlotCode (name, i) + DIV_INNER + PlayerPrefs.GetInt(GetSlotCode (name, i)) + DIV_OUTTER;
		}
		saveData += name + DIV_INNER + PlayerPrefs.GetInt(name) + DIV_OUTTER;
	}

	/// <summary>
	/// Works like SaveInt, but reads the values as floats. The float-to-text conversion here must
	/// be parseable by float.TryParse in LoadFloat.
	/// </summary>
	void SaveFloat(string name) {
		for (int i = 0; i < TOTAL_SLOT_NUM; i++) {
			saveData += GetSlotCode (name, i) + DIV_INNER + PlayerPrefs.GetFloat(GetSlotCode (name, i)) + DIV_OUTTER;
		}
		saveData += name + DIV_INNER + PlayerPrefs.GetFloat(name) + DIV_OUTTER;
	}

	/// <summary>
	/// Works like SaveInt for strings, and also logs each appended pair. A string value may itself
	/// contain '|', because SetLoadedData rejoins those pieces.
	/// </summary>
	void SaveString(string name) {
		for (int i = 0; i < TOTAL_SLOT_NUM; i++) {
			saveData += GetSlotCode (name, i) + DIV_INNER + PlayerPrefs.GetString(GetSlotCode (name, i)) + DIV_OUTTER;
			print("saveString_Slot = " + GetSlotCode (name, i) + DIV_INNER + PlayerPrefs.GetString(GetSlotCode (name, i)) + DIV_OUTTER);
		}
		saveData += name + DIV_INNER + PlayerPrefs.GetString(name) + DIV_OUTTER;
		print("saveString = " + name + DIV_INNER + PlayerPrefs.GetString(name) + DIV_OUTTER);
	}
	
	/// <summary>
	/// Returns the full serialized string. The sync-slot entry is written first and is not expanded
	/// into slots. Each later call appends pairs in order, and every pair ends with '&amp;'.
	/// </summary>
	public string GetSaveData()
	{
		saveData = string.Empty;
		saveData += SaveToSlot.SAVE_SYNC_SLOT + DIV_INNER + PlayerPrefs.GetInt (SaveToSlot.SAVE_SYNC_SLOT) + DIV_OUTTER;
		SaveFloat("gold");
		SaveFloat("goldperClick");
		SaveInt("ceocount");
		SaveFloat("ceocost");
		SaveInt("clickPower");
		SaveInt("count1");
		SaveFloat("cost1");
		SaveInt("tickValue1");
		
		SaveInt("count2");
		SaveFloat("cost2");
		SaveInt("tickValue2");
		
		SaveInt("count3");
		SaveFloat("cost3");
		SaveInt("tickValue3");
		
		SaveInt("count4");
		SaveFloat("cost4");
		SaveInt("tickValue4");
		
		SaveInt("count5");
		SaveFloat("cost5");
		SaveInt("tickValue5");
		
		SaveInt("count6");
		SaveFloat("cost6");
		SaveInt("tickValue6");
		
		SaveInt("count7");
		SaveFloat("cost7");
		SaveInt("tickValue7");
		
		SaveInt("count8");
		SaveFloat("cost8");
		SaveInt("tickValue8");
		
		SaveInt("count9");
		SaveFloat("cost9");
		SaveInt("tickValue9");
		
		SaveInt("count10");
		SaveFloat("cost10");
		SaveInt("tickValue10");
		SaveInt("count11");
		
		
		SaveInt("counter1");
		SaveFloat("coster1");
		SaveInt("counter2");
		SaveFloat("coster2");
		SaveInt("counter3");
		SaveFloat("coster3");
		SaveInt("counter4");
		SaveFloat("coster4");
		SaveInt("counter5");
		SaveFloat("coster5");
		SaveInt("counter6");
		SaveFloat("coster6");
		SaveInt("counter7");
		SaveFloat("coster7");
		SaveInt("counterp1");
		SaveFloat("costerp1");
		SaveInt("counterp2");
		SaveFloat("costerp2");
		SaveInt("counterp3");
		SaveFloat("costerp3");
		SaveInt("counterp4");
		SaveFloat("costerp4");
		SaveInt("counterp5");
		SaveFloat("costerp5");
		SaveInt("counterp6");
		SaveFloat("costerp6");
		SaveInt("counterp7");
		SaveFloat("costerp7");
		SaveInt("counterM1");
		SaveFloat("costerM1");
		SaveInt("counterM2");
		SaveFloat("costerM2");
		SaveInt("counterM3");
		SaveFloat("costerM3");
		SaveInt("counterM4");
		SaveFloat("costerM4");
		SaveInt("counterM5");
		SaveFloat("costerM5");
		SaveInt("counterM6");
		SaveFloat("costerM6");
		SaveInt("counterM7");
		SaveFloat("costerM7");
		SaveFloat("nowpricehouse");
		SaveFloat("nowpriceapt");
		SaveFloat("nowpricesanga");
		SaveFloat("nowpriceb5");
		SaveFloat("nowpriceb10");
		SaveFloat("nowpriceb20");
		SaveFloat("nowpriceb50");
		SaveFloat("nowpriceP1");
		SaveFloat("nowpriceP2");
		SaveFloat("nowpriceP3");
		SaveFloat("nowpriceP4");
		SaveFloat("nowpriceP5");
		SaveFloat("nowpriceP6");
		SaveFloat("nowpriceP7");
		
		SaveFloat("nowpriceMna1");
		SaveFloat("nowpriceMna2");
		SaveFloat("nowpriceMna3");
		SaveFloat("nowpriceMna4");
		SaveFloat("nowpriceMna5");
		SaveFloat("nowpriceMna6");
		SaveFloat("nowpriceMna7");
		
		SaveFloat("nowprice20Alba1");
		SaveFloat("nowprice20Alba2");
		SaveFloat("nowprice20Alba3");
		SaveFloat("nowprice20Alba4");
		SaveFloat("nowprice20Alba5");
		SaveFloat("nowprice20Alba6");
		SaveFloat("nowprice20Alba7");
		SaveFloat("nowprice20Alba8");
		SaveFloat("nowprice20Alba9");
		
		SaveInt("count20alba1");
		SaveInt("count20alba2");
		SaveInt("count20alba3");
		SaveInt("count20alba4");
		SaveInt("count20alba5");
		SaveInt("count20alba6");
		SaveInt("count20alba7");
		SaveInt("count20alba8");
		SaveInt("count20alba9");
		SaveInt("count20alba10");
		SaveInt("count20alba11");
		
		SaveFloat("cost20alba1");
		SaveFloat("cost20alba2");
		SaveFloat("cost20alba3");
		SaveFloat("cost20alba4");
		SaveFloat("cost20alba5");
		SaveFloat("cost20alba6");
		SaveFloat("cost20alba7");
		SaveFloat("cost20alba8");
		SaveFloat("cost20alba9");
		SaveFloat("cost20alba10");
		SaveFloat("cost20alba11");
		
		SaveInt("countCity1");
		SaveInt("countCity2");
		SaveInt("countCity3");
		SaveInt("countCity4");
		SaveInt("countCity5");
		SaveInt("countCity6");
		SaveInt("countCity7");
		
		
		SaveInt("rating");
		SaveInt("friendSoge");
		SaveInt("cash");
		SaveInt("cashSuper");
		SaveInt("bg");
		SaveInt("otjang");
		
		SaveInt("countTreasure");
		SaveInt("hideTreasure");
		SaveInt("countDosa1");
		SaveInt("countDosa2");
		SaveInt("countDosa3");
		SaveInt("failJackpot");
		SaveInt("failJackpotComboMax");
		
		SaveFloat("playTime");
		SaveInt("showSkillBar");
		
		SaveInt("tr_level");
		SaveInt("tr_exp");
		SaveString("itemData_LvUpCoupon");
		SaveString("itemData_Dress");
		SaveString("itemData_Room");
		SaveString("itemData_Pet");
		SaveInt("pet");
		
		SaveInt("bannerClicked_ticklewar");
		SaveInt("likeFacebook");
		SaveInt("linkSanta");
		SaveInt("linkTickle");
		SaveInt("bannerOpennigFirst_kkb");
		SaveInt("linkKKB");
		
		// The number of achievement keys depends on AchievementData.Pic.Length at save time. Load
		// uses the same bound.
		for( int i = 0; i < AchievementData.Pic.Length; i++ )
		{
			SaveInt("achievement" + i);
		}
		
		// Drops the last '&'. The buffer is never empty at this point, because the sync-slot pair
		// was appended first.
		saveData = saveData.Substring (0, saveData.Length - 1); 
		
		print ("save complete : " + saveData);
		
		return saveData;
	}

	/// <summary>
	/// Parses "key|value&amp;key|value..." into loadedData, replacing any earlier dictionary.
	/// </summary>
	void SetLoadedData(string saveStr)
	{
		loadedData = new Dictionary<string, string> ();

		string[] tempDatas = saveStr.Split (DIV_OUTTER);
		foreach (string data in tempDatas) {
			// Splits on every '|', so a value that contains '|' arrives in more than two pieces.
			string[] temp = data.Split(DIV_INNER);
			// Pieces with no '|' at all, such as an empty string, are skipped.
			if (temp.Length >= 2) {
				if (temp.Length > 2) {
					string innerStr = string.Empty;
					// Rejoins everything after the key with '|'. For example, "itemData_Dress|a|b"
					// splits into three pieces and is stored as key "itemData_Dress" with value
					// "a|b".
					for( int i=1; i<temp.Length; ++i )
					{
						innerStr += temp[i] + DIV_INNER;
					}
					// Removes the extra '|' that the loop adds after the last piece.
					innerStr = innerStr.Remove (innerStr.Length - 1);
					// Dictionary.Add throws ArgumentException if the same key appears twice in the
					// input.
					loadedData.Add(temp[0], innerStr);
				}
				else
				{
					loadedData.Add(temp[0], temp[1]);
				}
			}
		}
	}

	/// <summary>
	/// Returns an empty string for a key that is not in the loaded data, so the callers never see
	/// null.
	/// </summary>
	string GetDataStr(string name)
	{
		string resultStr;
		if (loadedData.TryGetValue (name, out resultStr)) {
			return resultStr;
		}
		return string.Empty;
	}

	/// <summary>
	/// Restores the four slot copies and the unprefixed key. int.TryParse sets result to 0 when it
	/// fails, so a missing or unparseable entry is written to PlayerPrefs as 0 rather than left
	/// unchanged.
	/// </summary>
	void LoadInt(string name) {

		string strInt;
		int result = 0;

		for (int i = 0; i < TOTAL_SLOT_NUM; i++) {
			strInt = GetSlotCode (name, i);
			int.TryParse(GetDataStr (strInt), out result);
			PlayerPrefs.SetInt(strInt, result);
		}
		int.TryParse(GetDataStr (name), out result);
		PlayerPrefs.SetInt(name, result);
	}
	
	/// <summary>
	/// Works like LoadInt for floats. A missing or unparseable entry is stored as 0f.
	/// </summary>
	void LoadFloat(string name) {

		string strFloat;
		float result = 0f;

		for (int i = 0; i < TOTAL_SLOT_NUM; i++) {
			strFloat = GetSlotCode (name, i);
			float.TryParse(GetDataStr (strFloat), out result);
			PlayerPrefs.SetFloat(strFloat, result);
		}
		float.TryParse(GetDataStr (name), out result);
		PlayerPrefs.SetFloat(name, result);
	}
	
	/// <summary>
	/// Writes the stored text directly. A missing key is written as an empty string, which
	/// overwrites whatever PlayerPrefs held before.
	/// </summary>
	void LoadString(string name) {

		for (int i = 0; i < TOTAL_SLOT_NUM; i++) {
			string str = GetSlotCode (name, i);
			PlayerPrefs.SetString(str, GetDataStr (str));
		}
		PlayerPrefs.SetString(name, GetDataStr (name));
		print ("loadString = " + GetDataStr (name));
	}

	/// <summary>
	/// Applies a string produced by GetSaveData. An empty input returns before anything is changed.
	/// </summary>
	public void Load(string strData)
	{
		if (strData == string.Empty)
			return;

		// The pause flag is set before any PlayerPrefs values are overwritten, and this method
		// never clears it.
		GameManager.Instance.save.pause = true;
		// This must run before every GetDataStr call below, because each one reads loadedData.
		SetLoadedData (strData);

		int saveSyncSlot;
		// If the sync-slot entry is missing or not a number, TryParse leaves saveSyncSlot at 0,
		// and 0 is written.
		int.TryParse (GetDataStr (SaveToSlot.SAVE_SYNC_SLOT), out saveSyncSlot);
		PlayerPrefs.SetInt (SaveToSlot.SAVE_SYNC_SLOT, saveSyncSlot);
		// The order of these calls does not affect the result, because each value is looked up by
		// name. What matters is that the set of names matches GetSaveData.
		LoadFloat("gold");
		LoadFloat("goldperClick");
		LoadInt("ceocount");
		LoadFloat("ceocost");
		LoadInt("clickPower");
		LoadInt("count1");
		LoadFloat("cost1");
		LoadInt("tickValue1");
		LoadInt("count2");
		LoadFloat("cost2");
		LoadInt("tickValue2");
		LoadInt("count3");
		LoadFloat("cost3");
		LoadInt("tickValue3");
		LoadInt("count4");
		LoadFloat("cost4");
		LoadInt("tickValue4");
		LoadInt("count5");
		LoadFloat("cost5");
		LoadInt("tickValue5");
		LoadInt("count6");
		LoadFloat("cost6");
		LoadInt("tickValue6");
		LoadInt("count7");
		LoadFloat("cost7");
		LoadInt("tickValue7");
		LoadInt("count8");
		LoadFloat("cost8");
		LoadInt("tickValue8");
		LoadInt("count9");
		LoadFloat("cost9");
		LoadInt("tickValue9");
		LoadInt("count10");
		LoadFloat("cost10");
		LoadInt("tickValue10");
		LoadInt("count11");
		LoadInt("counter1");
		LoadFloat("coster1");
		LoadInt("counter2");
		LoadFloat("coster2");
		LoadInt("counter3");
		LoadFloat("coster3");
		LoadInt("counter4");
		LoadFloat("coster4");
		LoadInt("counter5");
		LoadFloat("coster5");
		LoadInt("counter6");
		LoadFloat("coster6");
		LoadInt("counter7");
		LoadFloat("coster7");
		LoadInt("counterp1");
		LoadFloat("costerp1");
		LoadInt("counterp2");
		LoadFloat("costerp2");
		LoadInt("counterp3");
		LoadFloat("costerp3");
		LoadInt("counterp4");
		LoadFloat("costerp4");
		LoadInt("counterp5");
		LoadFloat("costerp5");
		LoadInt("counterp6");
		LoadFloat("costerp6");
		LoadInt("counterp7");
		LoadFloat("costerp7");
		LoadInt("counterM1");
		LoadFloat("costerM1");
		LoadInt("counterM2");
		LoadFloat("costerM2");
		LoadInt("counterM3");
		LoadFloat("costerM3");
		LoadInt("counterM4");
		LoadFloat("costerM4");
		LoadInt("counterM5");
		LoadFloat("costerM5");
		LoadInt("counterM6");
		LoadFloat("costerM6");
		LoadInt("counterM7");
		LoadFloat("costerM7");
		LoadFloat("nowpricehouse");
		LoadFloat("nowpriceapt");
		LoadFloat("nowpricesanga");
		LoadFloat("nowpriceb5");
		LoadFloat("nowpriceb10");
		LoadFloat("nowpriceb20");
		LoadFloat("nowpriceb50");
		LoadFloat("nowpriceP1");
		LoadFloat("nowpriceP2");
		LoadFloat("nowpriceP3");
		LoadFloat("nowpriceP4");
		LoadFloat("nowpriceP5");
		LoadFloat("nowpriceP6");
		LoadFloat("nowpriceP7");
		
		LoadFloat("nowpriceMna1");
		LoadFloat("nowpriceMna2");
		LoadFloat("nowpriceMna3");
		LoadFloat("nowpriceMna4");
		LoadFloat("nowpriceMna5");
		LoadFloat("nowpriceMna6");
		LoadFloat("nowpriceMna7");
		
		LoadFloat("nowprice20Alba1");
		LoadFloat("nowprice20Alba2");
		LoadFloat("nowprice20Alba3");
		LoadFloat("nowprice20Alba4");
		LoadFloat("nowprice20Alba5");
		LoadFloat("nowprice20Alba6");
		LoadFloat("nowprice20Alba7");
		LoadFloat("nowprice20Alba8");
		LoadFloat("nowprice20Alba9");
		
		LoadInt("count20alba1");
		LoadInt("count20alba2");
		LoadInt("count20alba3");
		LoadInt("count20alba4");
		LoadInt("count20alba5");
		LoadInt("count20alba6");
		LoadInt("count20alba7");
		LoadInt("count20alba8");
		LoadInt("count20alba9");
		LoadInt("count20alba10");
		LoadInt("count20alba11");
		
		LoadFloat("cost20alba1");
		LoadFloat("cost20alba2");
		LoadFloat("cost20alba3");
		LoadFloat("cost20alba4");
		LoadFloat("cost20alba5");
		LoadFloat("cost20alba6");
		LoadFloat("cost20alba7");
		LoadFloat("cost20alba8");
		LoadFloat("cost20alba9");
		LoadFloat("cost20alba10");
		LoadFloat("cost20alba11");
		
		LoadInt("countCity1");
		LoadInt("countCity2");
		LoadInt("countCity3");
		LoadInt("countCity4");
		LoadInt("countCity5");
		LoadInt("countCity6");
		LoadInt("countCity7");
		
		
		LoadInt("rating");
		LoadInt("friendSoge");
		LoadInt("cash");
		LoadInt("cashSuper");
		LoadInt("bg");
		LoadInt("otjang");
		
		LoadInt("countTreasure");
		LoadInt("hideTreasure");
		LoadInt("countDosa1");
		LoadInt("countDosa2");
		LoadInt("countDosa3");
		LoadInt("failJackpot");
		LoadInt("failJackpotComboMax");
		
		LoadFloat("playTime");
		LoadInt("showSkillBar");
		
		LoadInt("tr_level");
		LoadInt("tr_exp");
		LoadString("itemData_LvUpCoupon");
		LoadString("itemData_Dress");
		LoadString("itemData_Room");
		LoadString("itemData_Pet");
		LoadInt("pet");
		
		
		LoadInt("bannerClicked_ticklewar");
		LoadInt("likeFacebook");
		LoadInt("linkSanta");
		LoadInt("linkTickle");
		LoadInt("bannerOpennigFirst_kkb");
		LoadInt ("linkKKB");
		
		// If AchievementData.Pic.Length has grown since the save, the new indices find no entry
		// and are set to 0.
		for( int i = 0; i < AchievementData.Pic.Length; i++ )
		{
			LoadInt("achievement" + i);
		}
		
		print ("load complete");
		// Reloads the "mainPlay" scene after every value has been written to PlayerPrefs.
		Application.LoadLevel ("mainPlay");
	}
}
