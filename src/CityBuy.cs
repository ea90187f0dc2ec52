/*
 * Drives a shop panel for seven city upgrades. Per-city count, cost and per-second value live on
 * Save, and spendable gold lives on Click. A buy method spends gold and raises the count; on the
 * first purchase it also reveals that city's wall object, shows its card message and enables a
 * small card. After every attempt, Save.SetCityCost recomputes costs and the panel is redrawn.
 * While the component is enabled, a coroutine redraws every half second, tinting each entry by
 * whether current gold covers its cost, and Update calls Save.SaveCity every frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CityBuy : MonoBehaviour
{
	// Referencing class
	public Click click;
	/// <summary>
	/// Its citysmallcardN objects are turned on when the matching city is first bought.
	/// </summary>
	public Card card;
	/// <summary>
	/// Source of every per-city count, cost and tick value read here. This class never writes costs
	/// itself; it asks SetCityCost to recompute them.
	/// </summary>
	public Save save;

	/// <summary>
	/// Paired labels per city. itemInfoN shows cost and per-second value, nowInfoN shows name and
	/// level, and N matches countCityN and costCityN.
	/// </summary>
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
	/// <summary>
	/// standard tints an entry the player cannot afford; affordable tints one whose cost is at or
	/// below current gold.
	/// </summary>
	public Color standard, affordable;
	/// <summary>
	/// WallCityN is the visual for an owned city, shown once its count is above zero.
	/// </summary>
	public GameObject WallWorldMap, earth, WallCity1, WallCity2, WallCity3, WallCity4, WallCity5, WallCity6, WallCity7;
	public GameObject city1Color, city2Color, city3Color, city4Color, city5Color, city6Color, city7Color;

	void Start()
	{
		// 산 도시는 다시 시작해도 보인다
		WallCity1.SetActive(save.countCity1 > 0);
		// Only walls are restored from saved counts here. Card messages and small cards are left
		// as they are.
		WallCity2.SetActive(save.countCity2 > 0);
		WallCity3.SetActive(save.countCity3 > 0);
		WallCity4.SetActive(save.countCity4 > 0);
		WallCity5.SetActive(save.countCity5 > 0);
		WallCity6.SetActive(save.countCity6 > 0);
		WallCity7.SetActive(save.countCity7 > 0);
	}

	/// <summary>
	/// Loops forever. It ends only through the by-name StopCoroutine in OnDisable, which matches
	/// because the loop is also started by name.
	/// </summary>
	private IEnumerator UpdateFunc() 
	{
		while(true)
		{
			// Update every a screen
			UpdateScreenCity();

			// The half-second interval keeps colors current as gold changes elsewhere, without
			// rebuilding seven labels every frame.
			yield return new WaitForSeconds(0.5f);
		}
	}

	void OnEnable()
	{
		Debug.Log("OnEnable");
		// Each enable starts a fresh loop, after the previous one was stopped on disable.
		StartCoroutine("UpdateFunc");
	}
		
	void OnDisable()
	{
		Debug.Log("OnDisable");
		StopCoroutine("UpdateFunc");
	}

	/// <summary>
	/// Writes UI only and changes no game state, so extra calls affect nothing but the display.
	/// </summary>
	private void UpdateScreenCity()
	{
		// The limit argument is 1 for this city and 3 for the other six. The tick value is rounded
		// with thousands separators, so 12345.6 shows as 12,346.
		itemInfo1.text = "비용: " + CurrencyConverter.Instance.GetCurrencyUnitWithLimit(save.costCity1, 1) + "\n" + save.tickValueCity1.ToString("#,##0") + "/초";
		nowInfo1.text = "도쿄  Lv" + save.countCity1;
		// Equal gold counts as affordable, matching the >= test in the buy methods. A highlighted
		// entry therefore passes the buy check as long as gold and cost have not changed since the
		// refresh.
		if(click.totalGold >= save.costCity1) 
		{
			city1Color.GetComponent<Image>().color = affordable;
		}
		else 
		{
			city1Color.GetComponent<Image>().color = standard;
		}

		itemInfo2.text = "비용: " + CurrencyConverter.Instance.GetCurrencyUnitWithLimit(save.costCity2, 3) + "\n" + save.tickValueCity2.ToString("#,##0") + "/초";
		nowInfo2.text = "런던  Lv" + save.countCity2;
		if(click.totalGold >= save.costCity2) 
		{
			city2Color.GetComponent<Image>().color = affordable;
		}
		else 
		{
			city2Color.GetComponent<Image>().color = standard;
		}

		itemInfo3.text = "비용: " + CurrencyConverter.Instance.GetCurrencyUnitWithLimit(save.costCity3, 3) + "\n" + save.tickValueCity3.ToString("#,##0") + "/초";
		nowInfo3.text = "시드니  Lv" + save.countCity3;
		if(click.totalGold >= save.costCity3) 
		{
			city3Color.GetComponent<Image>().color = affordable;
		}
		else 
		{
			city3Color.GetComponent<Image>().color = standard;
		}

		itemInfo4.text = "비용: " + CurrencyConverter.Instance.GetCurrencyUnitWithLimit(save.costCity4, 3) + "\n" + save.tickValueCity4.ToString("#,##0") + "/초";
		nowInfo4.text = "파리  Lv" + save.countCity4;
		if(click.totalGold >= save.costCity4) 
		{
			city4Color.GetComponent<Image>().color = affordable;
		}
		else 
		{
			city4Color.GetComponent<Image>().color = standard;
		}

		itemInfo5.text = "비용: " + CurrencyConverter.Instance.GetCurrencyUnitWithLimit(save.costCity5, 3) + "\n" + save.tickValueCity5.ToString("#,##0") + "/초";
		nowInfo5.text = "베이징  Lv" + save.countCity5;
		if(click.totalGold >= save.costCity5) 
		{
			city5Color.GetComponent<Image>().color = affordable;
		}
		else 
		{
			city5Color.GetComponent<Image>().color = standard;
		}

		itemInfo6.text = "비용: " + CurrencyConverter.Instance.GetCurrencyUnitWithLimit(save.costCity6, 3) + "\n" + save.tickValueCity6.ToString("#,##0") + "/초";
		nowInfo6.text = "뉴욕  Lv" + save.countCity6;
		if(click.totalGold >= save.costCity6) 
		{
			city6Color.GetComponent<Image>().color = affordable;
		}
		else 
		{
			city6Color.GetComponent<Image>().color = standard;
		}

		itemInfo7.text = "비용: " + CurrencyConverter.Instance.GetCurrencyUnitWithLimit(save.costCity7, 3) + "\n" + save.tickValueCity7.ToString("#,##0") + "/초";
		nowInfo7.text = "서울  Lv" + save.countCity7;
		if(click.totalGold >= save.costCity7) 
		{
			city7Color.GetComponent<Image>().color = affordable;
		}
		else 
		{
			city7Color.GetComponent<Image>().color = standard;
		}
	}

	void Update()
	{
		// Saving runs every frame while this component is enabled, independent of the half-second
		// display refresh.
		save.SaveCity();
	}

	public void WorldMap()
	{
		WallWorldMap.SetActive(true);
	}

	public void WorldMapClose()
	{
		WallWorldMap.SetActive(false);
	}
	public void Earth()
	{
		earth.SetActive(true);
	}

	public void EarthClose()
	{
		earth.SetActive(false);
	}
		
	public void ButtonTokyo()
	{
		// Shows the card message with no ownership check, so it works whether or not the city has
		// been bought.
		GameManager.Instance.ObjMgr.ShowCardMessage(CardList.CITY_1);
	}

	public void ButtonLondon()
	{
		GameManager.Instance.ObjMgr.ShowCardMessage(CardList.CITY_2);
	}

	public void ButtonSydney()
	{
		GameManager.Instance.ObjMgr.ShowCardMessage(CardList.CITY_3);
	}

	public void ButtonParis()
	{
		GameManager.Instance.ObjMgr.ShowCardMessage(CardList.CITY_4);
	}

	public void ButtonBasing()
	{
		GameManager.Instance.ObjMgr.ShowCardMessage(CardList.CITY_5);
	}

	public void ButtonNewyork()
	{
		GameManager.Instance.ObjMgr.ShowCardMessage(CardList.CITY_6);
	}

	public void ButtonSeoul()
	{
		GameManager.Instance.ObjMgr.ShowCardMessage(CardList.CITY_7);
	}

	public void CityBuy1()
	{
		// Compares against the cost as it stands now. If gold is short, nothing is spent, but the
		// method still falls through to the cost recompute and redraw.
		if(click.totalGold >= save.costCity1)
		{
			click.totalGold -= save.costCity1;
			// The count doubles as the level shown after Lv in nowInfo1.
			save.countCity1++;

			// Only the purchase that takes the count from 0 to 1 reveals the wall, shows the card
			// and enables the small card. Later purchases only raise the level.
			if(save.countCity1 == 1)
			{
				WallCity1.SetActive(true);
				GameManager.Instance.ObjMgr.ShowCardMessage(CardList.CITY_1);
				card.citysmallcard1.SetActive(true);
			}
		}

		// Update the local variables
		save.SetCityCost();

		// Update Screen
		UpdateScreenCity();
	}

	public void CityBuy2()
	{
		if(click.totalGold >= save.costCity2)
		{
			// Same flow as CityBuy1, using city 2's Save fields and objects.
			click.totalGold -= save.costCity2;
			save.countCity2++;

			if(save.countCity2 == 1)
			{
				WallCity2.SetActive(true);
				GameManager.Instance.ObjMgr.ShowCardMessage(CardList.CITY_2);
				card.citysmallcard2.SetActive(true);
			}
		}


		// Update the local variables
		save.SetCityCost();

		// Update Screen
		UpdateScreenCity();

	}

	public void CityBuy3()
	{
		if(click.totalGold >= save.costCity3)
		{
			click.totalGold -= save.costCity3;
			save.countCity3++;

			if(save.countCity3 == 1)
			{
				WallCity3.SetActive(true);
				GameManager.Instance.ObjMgr.ShowCardMessage(CardList.CITY_3);
				card.citysmallcard3.SetActive(true);
			}
		}

		// Update the local variables
		save.SetCityCost();

		// Update Screen
		UpdateScreenCity();
	}

	public void CityBuy4()
	{
		if(click.totalGold >= save.costCity4)
		{
			click.totalGold -= save.costCity4;
			save.countCity4++;

			if(save.countCity4 == 1)
			{
				WallCity4.SetActive(true);
				GameManager.Instance.ObjMgr.ShowCardMessage(CardList.CITY_4);
				card.citysmallcard4.SetActive(true);
			}
		}


		// Update the local variables
		save.SetCityCost();

		// Update Screen
		UpdateScreenCity();
	}

	public void CityBuy5()
	{
		if(click.totalGold >= save.costCity5)
		{
			click.totalGold -= save.costCity5;
			save.countCity5++;
  
			if(save.countCity5 == 1)
			{
				WallCity5.SetActive(true);
				GameManager.Instance.ObjMgr.ShowCardMessage(CardList.CITY_5);
				card.citysmallcard5.SetActive(true);
			}
		}

		// Update the local variables
		save.SetCityCost();

		// Update Screen
		UpdateScreenCity();
	}

	public void CityBuy6()
	{
		if(click.totalGold >= save.costCity6)
		{
			click.totalGold -= save.costCity6;
			save.countCity6++;

			if(save.countCity6 == 1)
			{
				WallCity6.SetActive(true);
				GameManager.Instance.ObjMgr.ShowCardMessage(CardList.CITY_6);
				card.citysmallcard6.SetActive(true);
			}
		}

		// Update the local variables
		save.SetCityCost();

		// Update Screen
		UpdateScreenCity();
	}

	public void CityBuy7()
	{
		if(click.totalGold >= save.costCity7)
		{
			click.totalGold -= save.costCity7;
			save.countCity7++;

			if(save.countCity7 == 1)
			{
				// First purchase of the seventh city. This mirrors the other six, with CITY_7 and
				// citysmallcard7.
				WallCity7.SetActive(true);
				GameManager.Instance.ObjMgr.ShowCardMessage(CardList.CITY_7);
				card.citysmallcard7.SetActive(true);
			}
		}

		// Update the local variables
		save.SetCityCost();

		// Update Screen
		UpdateScreenCity();
	}
}
