/*
 * Runs the purchase confirmation dialog and the support mail link. OpenBuyMsg stores the chosen
 * item index and fills the dialog from IAPMgr. Confirming later buys that stored index, so the
 * dialog must be opened first.
 */
using UnityEngine;
using UnityEngine.UI;

public class Market : MonoBehaviour {
	public GameObject buyMsg;
	public Text buyMsg_cost;
	public Text buyMsg_item;

	int buyItemIdx;

	void Start () {
		buyMsg.SetActive(false);
	}

	public void OpenBuyMsg (int itemIdx) {
		buyItemIdx = itemIdx;
		Debug.Log(buyItemIdx);
		buyMsg_cost.text = GameManager.Instance.IAPMgr.GetPruductPrice(buyItemIdx);
		buyMsg_item.text = GameManager.Instance.IAPMgr.GetPruductDesc(buyItemIdx);
		buyMsg.SetActive(true);
	}

	public void OnClickBuyOK () {
		BuyItem();
		buyMsg.SetActive(false);
	}

	public void OnClickBuyNO () {
		buyMsg.SetActive(false);
	}

	public void BuyItem () {
		GameManager.Instance.IAPMgr.Purchase(buyItemIdx);
	}

	public void OnClickAsk () {
		SendEmail();
	}

	private void SendEmail () {
		string mailto = "help@meldebex.example";
		// Subject and body are escaped separately before being joined with "?", "&" and "=", so
		// those separators stay literal in the mailto link.
		string subject = MyEscapeURL("[거지키우기]");
		string body = MyEscapeURL("- Version:" + GameManager.Instance.version + "\n- OS:" + SystemInfo.operatingSystem + "\n");
		body += MyEscapeURL("- 아이템 구매 및 취소 등 결제 관련 문의는 반드시 '결제하신 주문번호'를 적어서 문의주세요.\n- '주문번호'는 결제하신 구글계정의 메일(G메일)에서 확인하실 수 있습니다.\n\n");
		Application.OpenURL("mailto:" + mailto + "?subject=" + subject + "&body=" + body);
	}

	// OpenURL에서 자동으로 처리해 주지 못하는 부분을 처리함
	// (빈칸: '+'-> '%20')
	private string MyEscapeURL (string url) {
		return WWW.EscapeURL(url).Replace("+","%20");
	}
}
