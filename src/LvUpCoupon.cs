/*
 * Shows how many of each of three level-up coupons are held for the worker numbered idx, and
 * spends one coupon to raise its level by 1, 5 or 10. Each click goes through AlbaLvUp, which
 * changes the save, redraws through ChkScreen, then persists both worker and item data.
 */
using UnityEngine;
using UnityEngine.UI;

public class LvUpCoupon : MonoBehaviour {
	public int idx;
	public Text btnName;
	public Image btnImage;
	public Text lvUpBtn1;
	public Text lvUpBtn2;
	public Text lvUpBtn3;

	void Start () {
		ChkScreen();
	}

	void ChkScreen () {
		string albaName = Config.GetAlbaName(idx);
		int albaLv = GameManager.Instance.save.GetAlbaLv(idx);

		string title = albaName + " Lv" + albaLv + "\n";
		if (albaLv > 0) {
			title += "레벨업 쿠폰";
			btnImage.color = Color.white;
		} else {
			title += "잠김";
			btnImage.color = Color.grey;
		}
		btnName.text = title;

		int EA1 = GameManager.Instance.save.GetAlbaLvUpCoupon(idx, 0);
		int EA2 = GameManager.Instance.save.GetAlbaLvUpCoupon(idx, 1);
		int EA3 = GameManager.Instance.save.GetAlbaLvUpCoupon(idx, 2);
		lvUpBtn1.text = "1 UP\n(x" + EA1 + "개)";
		lvUpBtn2.text = "5 UP\n(x" + EA2 + "개)";
		lvUpBtn3.text = "10 UP\n(x" + EA3 + "개)";
		
		// Every button is reset to yellow and enabled before the zero checks, because ChkScreen
		// reruns after each spend and every slot's look must follow its current count.
		lvUpBtn1.gameObject.GetComponentInParent<Image>().color = Color.yellow;
		lvUpBtn2.gameObject.GetComponentInParent<Image>().color = Color.yellow;
		lvUpBtn3.gameObject.GetComponentInParent<Image>().color = Color.yellow;

		lvUpBtn1.gameObject.GetComponentInParent<Button>().enabled = true;
		lvUpBtn2.gameObject.GetComponentInParent<Button>().enabled = true;
		lvUpBtn3.gameObject.GetComponentInParent<Button>().enabled = true;

		if (EA1 == 0) {
			lvUpBtn1.gameObject.GetComponentInParent<Image>().color = Color.grey;
			lvUpBtn1.gameObject.GetComponentInParent<Button>().enabled = false;
		}

		if (EA2 == 0) {
			lvUpBtn2.gameObject.GetComponentInParent<Image>().color = Color.grey;
			lvUpBtn2.gameObject.GetComponentInParent<Button>().enabled = false;
		}

		if (EA3 == 0) {
			lvUpBtn3.gameObject.GetComponentInParent<Image>().color = Color.grey;
			lvUpBtn3.gameObject.GetComponentInParent<Button>().enabled = false;
		}
	}

	public void OnClick1Up () {
		AlbaLvUp(1, 0);
	}

	public void OnClick2Up () {
		AlbaLvUp(5, 1);
	}

	public void OnClick3Up () {
		AlbaLvUp(10, 2);
	}

	/// <summary>
	/// slotIdx picks the coupon kind (0, 1 or 2) and addLv the levels it grants; for example,
	/// OnClick3Up spends one slot-2 coupon for +10. A locked worker, with a level below 1, gains
	/// nothing and loses no coupon.
	/// </summary>
	void AlbaLvUp (int addLv, int slotIdx) {
		int albaLv = GameManager.Instance.save.GetAlbaLv(idx);
		if (albaLv < 1) {
			return;
		}

		GameManager.Instance.save.AddAlbaLvUpCoupon(idx, slotIdx, -1);
		GameManager.Instance.save.AddAlbaLv(idx, addLv);
		ChkScreen();
		GameManager.Instance.save.SaveAlba();
		GameManager.Instance.save.SaveItemData();
	}
}
