/*
 * On Start, shows each small card whose save counter is above zero and each remember card the CEO
 * level has reached. OpenRememberCard opens a story prefab through ObjectManager.ShowMessage only
 * at exactly 200, 250 or 300. Counters and levels are read from GameManager.Instance.save each
 * time, so the cards only change when these methods run.
 */
using UnityEngine;

/*
 * 카드 모음 (SetActive.card)
 */
public class Card : MonoBehaviour
{
	public GameObject citysmallcard1, citysmallcard2, citysmallcard3, citysmallcard4, citysmallcard5, citysmallcard6, citysmallcard7;
	public GameObject landsmallcard1, landsmallcard2, landsmallcard3, landsmallcard4, landsmallcard5, landsmallcard6, landsmallcard7;
	public GameObject picturesmallCard1, picturesmallCard2, picturesmallCard3, picturesmallCard4, picturesmallCard5, picturesmallCard6, picturesmallCard7;
	public GameObject mnaSmallCard1, mnaSmallCard2, mnaSmallCard3, mnaSmallCard4, mnaSmallCard5, mnaSmallCard6, mnaSmallCard7;

	// 추억 카드 (CEO 200, 250, 300 레벨)
	public GameObject rememberCard200, rememberCard250, rememberCard300;

	/// <summary>
	/// Holds the last level whose story was opened, starting at 0. Repeated calls at that same
	/// level return early instead of opening the story again.
	/// </summary>
	private int openedCeoCount;

	void Start()
	{
		Save save = GameManager.Instance.save;

		citysmallcard1.SetActive(save.countCity1 > 0); citysmallcard2.SetActive(save.countCity2 > 0);
		citysmallcard3.SetActive(save.countCity3 > 0); citysmallcard4.SetActive(save.countCity4 > 0);
		citysmallcard5.SetActive(save.countCity5 > 0); citysmallcard6.SetActive(save.countCity6 > 0);
		citysmallcard7.SetActive(save.countCity7 > 0);

		landsmallcard1.SetActive(save.counter1 > 0); landsmallcard2.SetActive(save.counter2 > 0);
		landsmallcard3.SetActive(save.counter3 > 0); landsmallcard4.SetActive(save.counter4 > 0);
		landsmallcard5.SetActive(save.counter5 > 0); landsmallcard6.SetActive(save.counter6 > 0);
		landsmallcard7.SetActive(save.counter7 > 0);

		picturesmallCard1.SetActive(save.counterp1 > 0); picturesmallCard2.SetActive(save.counterp2 > 0);
		picturesmallCard3.SetActive(save.counterp3 > 0); picturesmallCard4.SetActive(save.counterp4 > 0);
		picturesmallCard5.SetActive(save.counterp5 > 0); picturesmallCard6.SetActive(save.counterp6 > 0);
		picturesmallCard7.SetActive(save.counterp7 > 0);

		mnaSmallCard1.SetActive(save.counterM1 > 0); mnaSmallCard2.SetActive(save.counterM2 > 0);
		mnaSmallCard3.SetActive(save.counterM3 > 0); mnaSmallCard4.SetActive(save.counterM4 > 0);
		mnaSmallCard5.SetActive(save.counterM5 > 0); mnaSmallCard6.SetActive(save.counterM6 > 0);
		mnaSmallCard7.SetActive(save.counterM7 > 0);

		ActivationRemeberCard();
	}

	// CEO 레벨이 200, 250, 300이 되면 추억 카드 이야기를 연다
	public void OpenRememberCard()
	{
		int ceocount = GameManager.Instance.save.ceocount;
		if (ceocount == openedCeoCount)
			return;

		string story = null;
		// Only the exact levels match. For ceocount 250, "Remember250" is opened and 250 is
		// stored, so a second call at 250 does nothing. A level of 251 opens nothing.
		if (ceocount == 200)
			story = "Remember200";
		else if (ceocount == 250)
			story = "Remember250";
		else if (ceocount == 300)
			story = "Remember300";

		if (story != null)
		{
			openedCeoCount = ceocount;
			GameManager.Instance.ObjMgr.ShowMessage(story);
		}
	}

	// 도달한 추억 카드를 카드 모음에 켠다
	public void ActivationRemeberCard()
	{
		int ceocount = GameManager.Instance.save.ceocount;
		// The thresholds are inclusive, so at level 260 the cards for 200 and 250 are on and the
		// card for 300 is off.
		rememberCard200.SetActive(ceocount >= 200);
		rememberCard250.SetActive(ceocount >= 250);
		rememberCard300.SetActive(ceocount >= 300);
	}
}
