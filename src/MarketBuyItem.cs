/*
 * One shop tile. On Start it fills the title, description and image from buyItemIdx through three
 * switch tables, and takes the price from IAPMgr. A click passes the index to Market.OpenBuyMsg.
 * The tables must agree on indices 0 to 4; any other index yields empty text and a load path of
 * just "Images/".
 */
using UnityEngine;
using UnityEngine.UI;

public class MarketBuyItem : MonoBehaviour {
	public Market marketScript;
	public Text title;
	public Text desc;
	public Text cost;
	public Image pic;

	public int buyItemIdx;

	void Start () {
		UpdateScreen();
	}

	void UpdateScreen () {
		title.text = GetTitle(buyItemIdx);
		desc.text = GetDesc(buyItemIdx);
		cost.text = GameManager.Instance.IAPMgr.GetPruductPrice(buyItemIdx);
		pic.sprite = Resources.Load<Sprite>("Images/" + GetImg(buyItemIdx));
		Debug.Log("Images/" + GetImg(buyItemIdx));
	}

	public void OnClickItem () {
		marketScript.OpenBuyMsg(buyItemIdx);
	}

	string GetTitle (int idx) {
		string manaName = "마나";
		string manaName_super = "황금 마나";
		switch (idx) {
		case 0:
			return manaName + " 50";
		case 1:
			return manaName + " 100";
		case 2:
			return manaName + " 500";
		case 3:
			return manaName_super + " 50";
		case 4:
			return manaName_super + " 100";
		}
		return string.Empty;
	}

	string GetDesc (int idx) {
		string desc1 = "(마나 00개 증가)";
		string desc1_super = "(황금마나 00개 증가)";
		// "00" is replaced with the base amount and "11" with the bonus, base first. For example,
		// index 2 gives base 500 and bonus 100.
		string desc2 = "(마나 00 + 보너스 11개 추가지급)";
		string desc2_super = "(황금마나 00 + 보너스11개 추가지급)";
		switch (idx) {
		case 0:
			return desc1.Replace("00", "50");
		case 1:
			return desc2.Replace("00", "100").Replace("11", "20");
		case 2:
			return desc2.Replace("00", "500").Replace("11", "100");
		case 3:
			return desc1_super.Replace("00", "50");
		case 4:
			return desc2_super.Replace("00", "100").Replace("11", "10");
		}
		return string.Empty;
	}

	string GetImg (int num) {
		switch (num) {
		case 0:
			return "m50";
		case 1:
			return "m100";
		case 2:
			return "m500";
		case 3:
			return "gm50";
		case 4:
			return "gm100";
		}
		return string.Empty;
	}
}
