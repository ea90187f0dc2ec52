/*
 * Adds passive income from Save.GetGoldPerSec to click.totalGold in fifth-of-a-second steps, and
 * formats that rate for display when UpdateScreen is called.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class GoldPerSec : MonoBehaviour
{
	public Text gpsDisplay;
	public Click click;
	public Save save;
	
	void Start () 
    {
        StartCoroutine(AutoTick());
	}

    public void AutoGoldPerSec()
    {
        // At 50 per second, each 0.2 s tick adds 10, and five ticks make up the full rate.
        float danga = GetGoldPerSec() / 5f;  //0.2초 마다 돌게
        click.totalGold += danga;
    }

    IEnumerator AutoTick()
    {
        while(true)
        {
            AutoGoldPerSec();
            yield return new WaitForSeconds(0.2f);
        }
    }

	public void UpdateScreen()
    {
        gpsDisplay.text = "+" + CurrencyConverter.Instance.GetCurrencyIntoString(GetGoldPerSec()) + "원/초";
   }	
	
	public float GetGoldPerSec()
    {
        return save.GetGoldPerSec();
    }

}
