using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Click : MonoBehaviour
{ 
	// Publicly visible variables
	[HideInInspector] public float totalGold;
	[HideInInspector] public float goldperClick = 1;
	[HideInInspector] public int cash; // 캐시
	[HideInInspector] public int cash_super; // 슈퍼캐시

	// Referencing visual texts
	public Text gpc;
	public Text gpcScore;
	public Text goldDisplay;

	// Referencing classes
	public Items items;
	public Alba20Buff alba20buff;
	public Artifact artifact;
	public MnaBuff mnaBuff;
	public GoldPerSec gpsScript;
	public Save save;

	// Referencing messageboard for output log...so far one log message. Might be more later. 
	public GameObject messageBoard;

	// Output Sound
	public SoundManager soundMgr;

	// Use this for initialization
	void Start()
	{
		// On first run with no saved keys, the player starts with 0 gold, 5 cash, 2 super cash and
		// 1 gold per click.
		if(PlayerPrefs.HasKey("gold"))
		{
			totalGold = PlayerPrefs.GetFloat("gold");
		}
		else 
		{
			totalGold = 0;
		} 

		if(PlayerPrefs.HasKey("cash"))
		{
			cash = PlayerPrefs.GetInt("cash");
		}
		else 
		{
			cash = 5;
		} 

		if(PlayerPrefs.HasKey("cashSuper"))
		{
			cash_super = PlayerPrefs.GetInt("cashSuper");
		}
		else 
		{
			cash_super = 2;
		} 

		if(PlayerPrefs.HasKey("goldperClick"))
		{
			goldperClick = PlayerPrefs.GetFloat("goldperClick");
		}
		else 
		{
			goldperClick = 1;
		}

		// The screen refreshes every 0.2 s from here, and Clicked also refreshes it at once.
		StartCoroutine("UpdateFunc");
	}

	private IEnumerator UpdateFunc() 
	{
		while(true)
		{
			// Update every a screen
			UpdateScreen();

			yield return new WaitForSeconds(0.2f);
		}
	}

	// Update is called once per frame
	void Update()
	{
		// Save at all updated variables
		save.SaveMoney(totalGold, cash, cash_super, goldperClick);
	}

	public void UpdateScreen()
	{
		goldDisplay.text = CurrencyConverter.Instance.GetCurrencyIntoString(totalGold) + "원";
		gpc.text = CurrencyConverter.Instance.GetCurrencyIntoString(GetTotalGPC()) + "원/클릭";
		gpsScript.UpdateScreen();
		gpcScore.text = "+" + GetTotalGPC().ToString("#,##0"); 
	}

	// 스킬이 적용된 결과 값이 출력된다. 
	public float GetTotalGPC()
	{
		float temp = GetNonBuffedGPC();
		// The buffs multiply one after another. Three of them are percentages, while the pet buff
		// is used as a fraction. Example: base 10, alba 20, artifact 50, mna 0, pet 0.1 gives 10 ×
		// 1.2 × 1.5 × 1 × 1.1 = 19.8.
		temp *= 1 + alba20buff.GetBuffPercent() / 100f;
		temp *= 1 + artifact.GetBuffPercent() / 100f;
		temp *= 1 + mnaBuff.GetBuffPercent() / 100f;
		temp *= 1 + save.GetGPCBuffByPet(); 
		return temp;
	}


	// 순간 버프만 빼고 계산 -- 토탈 골드 계산할 때만 쓰인다. 
	public float GetTotalGPCWithNoInstantBuff()
	{
		// Starts from goldperClick alone, leaving out items.GetGoldPerClick, then applies the same
		// multipliers in the same order as GetTotalGPC.
		float temp = goldperClick;
		temp *= 1 + alba20buff.GetBuffPercent() / 100f;
		temp *= 1 + artifact.GetBuffPercent() / 100f;
		temp *= 1 + mnaBuff.GetBuffPercent() / 100f;
		temp *= 1 + save.GetGPCBuffByPet(); 
			 
		return temp;
	}

	public float GetNonBuffedGPC()
	{
		return goldperClick + items.GetGoldPerClick();
	}

	public void Clicked()
	{
		totalGold += GetTotalGPC();
		soundMgr.SoundPlay(SoundList.BEGGAR_COIN);
		UpdateScreen(); 
		StartCoroutine(FadeOutCR());
	}

	private IEnumerator FadeOutCR()
	{
		float duration = 0.5f;
		float currentTime = 0f;

		while (currentTime < duration)
		{
			// Each click starts another fade, so clicks less than 0.5 s apart run overlapping
			// fades that each overwrite the alpha every frame.
			float alpha = Mathf.Lerp(1f, 0f, currentTime / duration);
			gpcScore.color = new Color(gpcScore.color.r, gpcScore.color.g, gpcScore.color.b, alpha);
			currentTime += Time.deltaTime;
			yield return null;
		}
	}

}
