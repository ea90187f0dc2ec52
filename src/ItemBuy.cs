/*
 * Runs the building shop, where each of seven properties has a cost (save.coster1..7) and a
 * purchase counter (save.counter1..7) on the Save component. Start restores owned buildings
 * through Bought. While the object is enabled, a coroutine redraws prices and affordability tints
 * every half second. The public purchase methods spend click.totalGold, increment the counter,
 * reveal that property's scene objects and hide the matching tAsset land cover. On the first
 * purchase only, they also show a card message and the small card.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ItemBuy : MonoBehaviour {

	/// <summary>
	/// Shared state: click.totalGold is the balance that every affordability check reads and every
	/// purchase subtracts from, and save owns the costs and counters.
	/// </summary>
	public Click click;
	public Card card;
	public Save save;
	public TotalAsset tAsset;

	public Text itemInfo1;
	public Text nowInfo1;
	public Text itemInfo2;
	public Text nowInfo2;
	public Text itemInfo3;
	public Text nowInfo3;
	public Text itemInfo4;
	public Text nowInfo4;
	public Text itemInfo5;
	public Text nowInfo5;
	public Text itemInfo6;
	public Text nowInfo6;
	public Text itemInfo7;
	public Text nowInfo7;

	public string itemName;
	public string costName;

	/// <summary>
	/// Tints for the color1..7 Images: affordable when the balance reaches the cost, standard
	/// otherwise.
	/// </summary>
	public Color standard;
	public Color affordable;

	public GameObject color1;
	public GameObject color2;
	public GameObject color3;
	public GameObject color4;
	public GameObject color5;
	public GameObject color6;
	public GameObject color7;
	/// <summary>
	/// Each building has three objects: the Buy object is hidden once the building is owned, and
	/// the Open and asset objects are shown; land1..7 below join them by index.
	/// </summary>
	public GameObject jutaekBuy;
	public GameObject jutaekOpen;
	public GameObject assetJutaek;
	public GameObject aptBuy;
	public GameObject aptOpen;
	public GameObject assetApt;
	public GameObject sangaBuy;
	public GameObject sangaOpen;
	public GameObject assetSanga;
	public GameObject building5Buy;
	public GameObject building5Open;
	public GameObject assetBuilding5;
	public GameObject building10Buy;
	public GameObject building10Open;
	public GameObject assetBuilding10;
	public GameObject building20Buy;
	public GameObject building20Open;
	public GameObject assetBuilding20;
	public GameObject building50Buy;
	public GameObject building50Open;
	public GameObject assetBuilding50;

	public GameObject land1;
	public GameObject land2;
	public GameObject land3;
	public GameObject land4;
	public GameObject land5;
	public GameObject land6;
	public GameObject land7;

	/// <summary>
	/// Pairs each counter with its objects by index, from counter1 with the jutaek set and land1
	/// through counter7 with the 50-floor set and land7.
	/// </summary>
	void Start () {
		// 산 것은 다시 시작해도 보인다
		Bought(save.counter1, jutaekBuy, jutaekOpen, assetJutaek, land1);
		Bought(save.counter2, aptBuy, aptOpen, assetApt, land2);
		Bought(save.counter3, sangaBuy, sangaOpen, assetSanga, land3);
		Bought(save.counter4, building5Buy, building5Open, assetBuilding5, land4);
		Bought(save.counter5, building10Buy, building10Open, assetBuilding10, land5);
		Bought(save.counter6, building20Buy, building20Open, assetBuilding20, land6);
		Bought(save.counter7, building50Buy, building50Open, assetBuilding50, land7);
	}

	/// <summary>
	/// A zero count returns without touching anything, so the scene's default state stays. Any
	/// other count hides buy and activates every object passed after it: count 3 with (jutaekBuy,
	/// jutaekOpen, assetJutaek, land1) hides jutaekBuy and shows the other three.
	/// </summary>
	public static void Bought(int count, GameObject buy, params GameObject[] shown) {
		if (count == 0) return;
		buy.SetActive(false);
		foreach (GameObject obj in shown) obj.SetActive(true);
	}

	void OnEnable(){
		// Started by name so OnDisable can stop it with the same string, since Unity's
		// StopCoroutine(string) only stops coroutines started through the string overload.
		StartCoroutine ("UpdateFunc");
	}

	void OnDisable(){
		StopCoroutine ("UpdateFunc");
	}

	/// <summary>
	/// Calls UpdateScreen at once and then every 0.5 seconds until the object is disabled, so a
	/// tint can lag a gold change by up to half a second.
	/// </summary>
	IEnumerator UpdateFunc(){
		while (true) {
			UpdateScreen ();

			yield return new WaitForSeconds (0.5f);
		}

	}

	/// <summary>
	/// With the "#,##0" format a cost of 1500000 shows as 1,500,000 where the culture groups with
	/// commas. The &gt;= test counts an exact balance as affordable: gold 500 against cost 500 gets
	/// the affordable color.
	/// </summary>
	void UpdateScreen () {
		// 1. 단독 주택
		itemInfo1.text = save.coster1.ToString("#,##0");
		nowInfo1.text = "단독주택";
		if(click.totalGold >= save.coster1)
		{
			color1.GetComponent<Image>().color = affordable;
		}
		else
		{
			color1.GetComponent<Image>().color = standard;
		}
		// 2. 아파트
		itemInfo2.text = save.coster2.ToString("#,##0");
		nowInfo2.text = "30평 아파트";
		if(click.totalGold >= save.coster2)
		{
			color2.GetComponent<Image>().color = affordable;
		}
		else
		{
			color2.GetComponent<Image>().color = standard;
		}
		// 3. 상가
		itemInfo3.text = save.coster3.ToString("#,##0");
		nowInfo3.text = "1층 상가";
		if(click.totalGold >= save.coster3)
		{
			color3.GetComponent<Image>().color = affordable;
		}
		else
		{
			color3.GetComponent<Image>().color = standard;
		}
		// 4. 5층 빌딩
		itemInfo4.text = save.coster4.ToString("#,##0");
		nowInfo4.text = "5층 빌딩";
		if(click.totalGold >= save.coster4)
		{
			color4.GetComponent<Image>().color = affordable;
		}
		else
		{
			color4.GetComponent<Image>().color = standard;
		}
		// 5. 10층 빌딩
		itemInfo5.text = save.coster5.ToString("#,##0");
		nowInfo5.text = "10층 빌딩";
		if(click.totalGold >= save.coster5)
		{
			color5.GetComponent<Image>().color = affordable;
		}
		else
		{
			color5.GetComponent<Image>().color = standard;
		}
		// 6. 20층 빌딩
		itemInfo6.text = save.coster6.ToString("#,##0");
		nowInfo6.text = "20층 빌딩";
		if(click.totalGold >= save.coster6)
		{
			color6.GetComponent<Image>().color = affordable;
		}
		else
		{
			color6.GetComponent<Image>().color = standard;
		}
		// 7. 50층 빌딩
		itemInfo7.text = save.coster7.ToString("#,##0");
		nowInfo7.text = "50층 빌딩";
		if(click.totalGold >= save.coster7)
		{
			color7.GetComponent<Image>().color = affordable;
		}
		else
		{
			color7.GetComponent<Image>().color = standard;
		}
	}

	void Update () {
		// Calls save.SaveBuilding on every frame while enabled; the purchase methods below make no
		// save call of their own.
		save.SaveBuilding ();
	}

	//구매
	public void JutaekBuy(){
		// Buys only when the balance covers the cost. A purchase deducts coster1, increments
		// counter1, swaps the buy object for the open view, reveals the asset and land, and hides
		// tAsset's land1Close cover.
		if(click.totalGold >= save.coster1){
			click.totalGold -= save.coster1;
			save.counter1++;
			jutaekBuy.SetActive(false);
			jutaekOpen.SetActive(true);
			assetJutaek.SetActive(true);
			land1.SetActive(true);
			tAsset.land1Close.SetActive(false);

			// counter1 equals 1 only right after the first purchase, so the card message and small
			// card appear once.
			if(save.counter1 == 1){
				GameManager.Instance.ObjMgr.ShowCardMessage(CardList.BUILDING_1);
				card.landsmallcard1.SetActive(true);
			}
		}
		// Runs whether or not a purchase happened, so the small card stays hidden while the
		// building has never been bought.
		if(save.counter1 == 0){
			card.landsmallcard1.SetActive(false);
		}
	}
	/// <summary>
	/// Same flow as JutaekBuy, using coster2, counter2, land2, land2Close and BUILDING_2; the next
	/// five methods repeat it for indices 3 to 7.
	/// </summary>
	public void AptBuy(){
		if(click.totalGold >= save.coster2){
			click.totalGold -= save.coster2;
			save.counter2++;
			aptBuy.SetActive(false);
			aptOpen.SetActive(true);
			assetApt.SetActive(true);
			land2.SetActive(true);
			tAsset.land2Close.SetActive(false);

			if(save.counter2 == 1){
				GameManager.Instance.ObjMgr.ShowCardMessage(CardList.BUILDING_2);
				card.landsmallcard2.SetActive(true);
			}
		}
		if(save.counter2 == 0){
			card.landsmallcard2.SetActive(false);
		}
	}
	public void SangaBuy(){
		if(click.totalGold >= save.coster3){
			click.totalGold -= save.coster3;
			save.counter3++;
			sangaBuy.SetActive(false);
			sangaOpen.SetActive(true);
			assetSanga.SetActive(true);
			land3.SetActive(true);
			tAsset.land3Close.SetActive(false);

			if(save.counter3 == 1){
				GameManager.Instance.ObjMgr.ShowCardMessage(CardList.BUILDING_3);
				card.landsmallcard3.SetActive(true);
			}
		}
		if(save.counter3 == 0){
			card.landsmallcard3.SetActive(false);
		}
	}
	public void Building5Buy(){
		if(click.totalGold >= save.coster4){
			click.totalGold -= save.coster4;
			save.counter4++;
			building5Buy.SetActive(false);
			building5Open.SetActive(true);
			assetBuilding5.SetActive(true);
			land4.SetActive(true);
			tAsset.land4Close.SetActive(false);

			if(save.counter4 == 1){
				GameManager.Instance.ObjMgr.ShowCardMessage(CardList.BUILDING_4);
				card.landsmallcard4.SetActive(true);
			}
		}
		if(save.counter4 == 0){
			card.landsmallcard4.SetActive(false);
		}
	}
	public void Building10Buy(){
		if(click.totalGold >= save.coster5){
			click.totalGold -= save.coster5;
			save.counter5++;
			building10Buy.SetActive(false);
			building10Open.SetActive(true);
			assetBuilding10.SetActive(true);
			land5.SetActive(true);
			tAsset.land5Close.SetActive(false);

			if(save.counter5 == 1){
				GameManager.Instance.ObjMgr.ShowCardMessage(CardList.BUILDING_5);
				card.landsmallcard5.SetActive(true);
			}
		}
		if(save.counter5 == 0){
			card.landsmallcard5.SetActive(false);
		}
	}
	public void Building20Buy(){
		if(click.totalGold >= save.coster6){
			click.totalGold -= save.coster6;
			save.counter6++;
			building20Buy.SetActive(false);
			building20Open.SetActive(true);
			assetBuilding20.SetActive(true);
			land6.SetActive(true);
			tAsset.land6Close.SetActive(false);

			if(save.counter6 == 1){
				GameManager.Instance.ObjMgr.ShowCardMessage(CardList.BUILDING_6);
				card.landsmallcard6.SetActive(true);
			}
		}
		if(save.counter6 == 0){
			card.landsmallcard6.SetActive(false);
		}
	}
	public void Building50Buy(){
		if(click.totalGold >= save.coster7){
			click.totalGold -= save.coster7;
			save.counter7++;
			building50Buy.SetActive(false);
			building50Open.SetActive(true);
			assetBuilding50.SetActive(true);
			land7.SetActive(true);
			tAsset.land7Close.SetActive(false);

			if(save.counter7 == 1){
				GameManager.Instance.ObjMgr.ShowCardMessage(CardList.BUILDING_7);
				card.landsmallcard7.SetActive(true);
			}
		}
		if(save.counter7 == 0){
			card.landsmallcard7.SetActive(false);
		}
	}
}
