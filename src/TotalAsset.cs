/*
 * On Start, each land, picture and mna cover stays active only while its save counter is zero, so
 * items that have been bought show uncovered. The counters are read only once, so a purchase made
 * later does not change the covers until Start runs again.
 */
using UnityEngine;

/*
 * 보유 자산 (구매한 건물, 그림, 기업은 덮개가 벗겨진다)
 */
public class TotalAsset : MonoBehaviour
{
	public GameObject land1Close, land2Close, land3Close, land4Close, land5Close, land6Close, land7Close;
	public GameObject picture1Close, picture2Close, picture3Close, picture4Close, picture5Close, picture6Close, picture7Close;
	public GameObject mna1Close, mna2Close, mna3Close, mna4Close, mna5Close, mna6Close, mna7Close;

	void Start()
	{
		Save save = GameManager.Instance.save;

		// counter1 to counter7 pair with the land covers, counterp with the picture covers, and
		// counterM with the mna covers. Card.Start tests the same counters for > 0, so for
		// non-negative counters a small card shows exactly where a cover is hidden.
		land1Close.SetActive(save.counter1 == 0); land2Close.SetActive(save.counter2 == 0);
		land3Close.SetActive(save.counter3 == 0); land4Close.SetActive(save.counter4 == 0);
		land5Close.SetActive(save.counter5 == 0); land6Close.SetActive(save.counter6 == 0);
		land7Close.SetActive(save.counter7 == 0);

		picture1Close.SetActive(save.counterp1 == 0); picture2Close.SetActive(save.counterp2 == 0);
		picture3Close.SetActive(save.counterp3 == 0); picture4Close.SetActive(save.counterp4 == 0);
		picture5Close.SetActive(save.counterp5 == 0); picture6Close.SetActive(save.counterp6 == 0);
		picture7Close.SetActive(save.counterp7 == 0);

		mna1Close.SetActive(save.counterM1 == 0); mna2Close.SetActive(save.counterM2 == 0);
		mna3Close.SetActive(save.counterM3 == 0); mna4Close.SetActive(save.counterM4 == 0);
		mna5Close.SetActive(save.counterM5 == 0); mna6Close.SetActive(save.counterM6 == 0);
		mna7Close.SetActive(save.counterM7 == 0);
	}
}
