/*
 * Runs a seven-picture shop panel. Start passes each saved counter and that picture's four objects
 * to ItemBuy.Bought, and while the component is enabled a coroutine redraws every price and
 * affordability tint each half second. Each PnBuy method checks click.totalGold against
 * save.costerpN, deducts it, increments save.counterpN and switches that picture's objects here
 * and on card and tAsset. Update calls save.SavePicture every frame. Fields and methods are
 * matched by their digit, so changing one picture means editing its Start call, its UpdateScreen
 * block and its buy method together.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class PictureBuy : MonoBehaviour {

    /// <summary>
    /// Shared references: click holds the gold total, and save holds each picture's cost and
    /// counter.
    /// </summary>
    public Click click;
	public Card card;
	public Save save;
	public TotalAsset tAsset;

	public Text pitemInfo1;
	public Text pnowInfo1;
	
	public Text pitemInfo2;
	public Text pnowInfo2;
	
	public Text pitemInfo3;
	public Text pnowInfo3;
	
	public Text pitemInfo4;
	public Text pnowInfo4;
	
	public Text pitemInfo5;
	public Text pnowInfo5;
	
	public Text pitemInfo6;
	public Text pnowInfo6;
	
	public Text pitemInfo7;
	public Text pnowInfo7;

	public Color standard, affordable;

	/// <summary>
	/// Each of these objects must carry an Image, because UpdateScreen reads it with
	/// GetComponent&lt;Image&gt;() and a missing component throws there.
	/// </summary>
	public GameObject color1, color2, color3, color4, color5, color6, color7;

	/// <summary>
	/// Per picture: the buy control is hidden on purchase, and the open and asset objects are
	/// shown.
	/// </summary>
	public GameObject p1Buy, p1Open, assetP1;
	public GameObject p2Buy, p2Open, assetP2;
	public GameObject p3Buy, p3Open, assetP3;
	public GameObject p4Buy, p4Open, assetP4;
	public GameObject p5Buy, p5Open, assetP5;
	public GameObject p6Buy, p6Open, assetP6;
	public GameObject p7Buy, p7Open, assetP7;

	public GameObject PP1, PP2, PP3, PP4, PP5, PP6, PP7;

	// Use this for initialization
	void Start () {
		ItemBuy.Bought(save.counterp1, p1Buy, p1Open, assetP1, PP1);
		ItemBuy.Bought(save.counterp2, p2Buy, p2Open, assetP2, PP2);
		ItemBuy.Bought(save.counterp3, p3Buy, p3Open, assetP3, PP3);
		ItemBuy.Bought(save.counterp4, p4Buy, p4Open, assetP4, PP4);
		ItemBuy.Bought(save.counterp5, p5Buy, p5Open, assetP5, PP5);
		ItemBuy.Bought(save.counterp6, p6Buy, p6Open, assetP6, PP6);
		ItemBuy.Bought(save.counterp7, p7Buy, p7Open, assetP7, PP7);
	}

	void OnEnable()
	{
		// Started by name so that OnDisable can stop it with the same string. Unity calls OnEnable
		// before Start and the coroutine runs to its first yield at once, so UpdateScreen first
		// runs before Start.
		StartCoroutine("UpdateFunc");
	}
	void OnDisable()
	{
		StopCoroutine("UpdateFunc");
	}

	IEnumerator UpdateFunc()
	{
		while (true) {
			UpdateScreen ();
			// Text and tints update twice a second, so they can lag a gold change by up to half a
			// second. WaitForSeconds uses scaled time, so a time scale of 0 stalls the refresh.
			yield return new WaitForSeconds (0.5f);
		}
	}
	
	/// <summary>
	/// For each picture, writes the cost with thousands separators (1234567 becomes "1,234,567")
	/// and a fixed label, then tints its color object.
	/// </summary>
	void UpdateScreen()
	{
		///=============== 가족 사진 ================///
		
		//가족 사진 _1
		pitemInfo1.text = save.costerp1.ToString("#,##0");
		pnowInfo1.text = "고ㅎ<가제트박사의초상>";
		
		// The comparison uses >=, so gold of exactly 500 against a cost of 500 counts as
		// affordable.
		if (click.totalGold >= save.costerp1) {
			color1.GetComponent<Image>().color = affordable;
		}
		else {
			color1.GetComponent<Image>().color = standard;
		}
		
		//가족 사진 _2
		pitemInfo2.text = save.costerp2.ToString("#,##0");
		pnowInfo2.text = "피카초<도라버려의초상>";
		
		if (click.totalGold >= save.costerp2) {
			color2.GetComponent<Image>().color = affordable;
		}
		else {
			color2.GetComponent<Image>().color = standard;
		}
		
		//가족 사진 _3
		pitemInfo3.text = save.costerp3.ToString("#,##0");
		pnowInfo3.text = "뭉ㅋ<깜찍한절규>";
		
		if (click.totalGold >= save.costerp3) {
			color3.GetComponent<Image>().color = affordable;
		}
		else {
			color3.GetComponent<Image>().color = standard;
		}
		
		//가족 사진 _4
		pitemInfo4.text = save.costerp4.ToString("#,##0");
		pnowInfo4.text = "피카초<메롱>";
		
		if (click.totalGold >= save.costerp4) {
			color4.GetComponent<Image>().color = affordable;
		}
		else {
			color4.GetComponent<Image>().color = standard;
		}
		
		///=============== 세계 명화 ================///
		
		//세계 명화 _1
		pitemInfo5.text = save.costerp5.ToString("#,##0");
		pnowInfo5.text = "폴네잔<패가왜이래>";
		
		if (click.totalGold >= save.costerp5) {
			color5.GetComponent<Image>().color = affordable;
		}
		else {
			color5.GetComponent<Image>().color = standard;
		}
		
		//세계 명화 _2
		pitemInfo6.text = save.costerp6.ToString("#,##0");
		pnowInfo6.text = "폴고갱님<결혼할수있을까>";
		
		if (click.totalGold >= save.costerp6) {
			color6.GetComponent<Image>().color = affordable;
		}
		else {
			color6.GetComponent<Image>().color = standard;
		}
		
		//세계 명화 _3
		pitemInfo7.text = save.costerp7.ToString("#,##0");
		pnowInfo7.text = "레오나르도다빈티<모자르나>";
		
		if (click.totalGold >= save.costerp7) {
			color7.GetComponent<Image>().color = affordable;
			
		}
		else {
			color7.GetComponent<Image>().color = standard;
		}
	}
	
	// Update is called once per frame
	void Update () {

		// Runs once per rendered frame, not on the half-second refresh.
		save.SavePicture();

	}

	/// <summary>
	/// Buys picture 1. Gold is taken before the counter is raised, so a failed check changes
	/// nothing.
	/// </summary>
	public void P1Buy()
	{
		// This is the same test UpdateScreen uses for the tint, so a tinted picture can be bought
		// if gold has not changed since the last refresh.
		if (click.totalGold >= save.costerp1) {
			// Example: with 1,500 gold and a cost of 1,000, 500 gold remains.
			click.totalGold -= save.costerp1;
			save.counterp1++;
			p1Buy.SetActive(false);
			p1Open.SetActive(true);
			assetP1.SetActive(true);
			PP1.SetActive(true);
			// Uses the GameManager singleton's ObjMgr to show the card for this picture.
			GameManager.Instance.ObjMgr.ShowCardMessage(CardList.PICTURE_1);
			card.picturesmallCard1.SetActive(true);
			tAsset.picture1Close.SetActive(false);
		} 
	}

	/// <summary>
	/// Same steps as P1Buy, using picture 2's cost, counter and objects.
	/// </summary>
	public void P2Buy()
	{
		if (click.totalGold >= save.costerp2) {
			click.totalGold -= save.costerp2;
			save.counterp2++;
			p2Buy.SetActive(false);
			p2Open.SetActive(true);
			assetP2.SetActive(true); 
			PP2.SetActive(true);
			GameManager.Instance.ObjMgr.ShowCardMessage(CardList.PICTURE_2);
			card.picturesmallCard2.SetActive(true);
			tAsset.picture2Close.SetActive(false);
		} 
	}

	/// <summary>
	/// Same steps as P1Buy, for picture 3.
	/// </summary>
	public void P3Buy()
	{
		if (click.totalGold >= save.costerp3) {
			click.totalGold -= save.costerp3;
			save.counterp3++;
			p3Buy.SetActive(false);
			p3Open.SetActive(true);
			assetP3.SetActive(true);
			PP3.SetActive(true);
			GameManager.Instance.ObjMgr.ShowCardMessage(CardList.PICTURE_3);
			card.picturesmallCard3.SetActive(true);
			tAsset.picture3Close.SetActive(false);
		} 
	}

	/// <summary>
	/// Same steps as P1Buy, for picture 4.
	/// </summary>
	public void P4Buy()
	{
		if (click.totalGold >= save.costerp4) {
			click.totalGold -= save.costerp4;
			save.counterp4++;
			p4Buy.SetActive(false);
			p4Open.SetActive(true);
			assetP4.SetActive(true);
			PP4.SetActive(true);
			GameManager.Instance.ObjMgr.ShowCardMessage(CardList.PICTURE_4);
			card.picturesmallCard4.SetActive(true);
			tAsset.picture4Close.SetActive(false);
		} 
	}

	/// <summary>
	/// Same steps as P1Buy, for picture 5.
	/// </summary>
	public void P5Buy()
	{
		if (click.totalGold >= save.costerp5) {
			click.totalGold -= save.costerp5;
			save.counterp5++;
			p5Buy.SetActive(false);
			p5Open.SetActive(true);
			assetP5.SetActive(true);
			PP5.SetActive(true);
			GameManager.Instance.ObjMgr.ShowCardMessage(CardList.PICTURE_5);
			card.picturesmallCard5.SetActive(true);
			tAsset.picture5Close.SetActive(false);
		}
	}

	/// <summary>
	/// Same steps as P1Buy, for picture 6.
	/// </summary>
	public void P6Buy()
	{
		if (click.totalGold >= save.costerp6) {
			click.totalGold -= save.costerp6;
			save.counterp6++;
			p6Buy.SetActive(false);
			p6Open.SetActive(true);
			assetP6.SetActive(true);
			PP6.SetActive(true);
			GameManager.Instance.ObjMgr.ShowCardMessage(CardList.PICTURE_6);
			card.picturesmallCard6.SetActive(true);
			tAsset.picture6Close.SetActive(false);
		}
	}

	/// <summary>
	/// Same steps as P1Buy, for picture 7.
	/// </summary>
	public void P7Buy()
	{
		if (click.totalGold >= save.costerp7) {
			click.totalGold -= save.costerp7;
			save.counterp7++;
			p7Buy.SetActive(false);
			p7Open.SetActive(true);
			assetP7.SetActive(true);
			PP7.SetActive(true);
			GameManager.Instance.ObjMgr.ShowCardMessage(CardList.PICTURE_7);
			card.picturesmallCard7.SetActive(true);
			tAsset.picture7Close.SetActive(false);
		}
	}
}
