/*
 * Formats gold amounts as Korean large-number text through one scene-wide instance; the first
 * instance to wake registers itself and later ones are ignored.
 */
using UnityEngine;
using UnityEngine.UI;

public class CurrencyConverter : MonoBehaviour 
{
    private static CurrencyConverter instance;

    public static CurrencyConverter Instance
    {
        get { return instance; }
    }    	
	
	void Awake () 
    {
        CreateInstance();		
	}

    void CreateInstance()
    {
        // Later copies never replace the registered one, and Instance stays null until some
        // instance has run Awake.
        if (instance == null)
        {
            instance = this;
        }
    }

    public string GetCurrencyIntoString(float valueToConvert)
    {
        return GetCurrencyUnitWithLimit(valueToConvert, 3);
    }

    /// <summary>
    /// Peels off 경 (10^16), 조 (10^12), 억 (10^8) and 만 (10^4) from largest to smallest, each used
    /// unit counting against maxUnit, then appends the remainder with thousands separators;
    /// 12345678 with maxUnit 3 gives "1234만 5,678", and with maxUnit 1 it gives "1234만 " with a
    /// trailing space.
    /// </summary>
    public string GetCurrencyUnitWithLimit(float valueToConvert, int maxUnit)
    {
        string convertStr = string.Empty;
        int cUnit = 0;
        
        if (valueToConvert >= 10E+15f && cUnit < maxUnit)
        {
			convertStr +=  Mathf.Floor(valueToConvert/10E+15f).ToString("f0") + "경 ";
            valueToConvert -= Mathf.Floor(valueToConvert/10E+15f) * 10E+15f;
            cUnit++;
        }
        if (valueToConvert >= 10E+11f && cUnit < maxUnit)
        {
			convertStr +=  Mathf.Floor(valueToConvert/10E+11f).ToString("f0") + "조 ";
            valueToConvert -= Mathf.Floor(valueToConvert/10E+11f) * 10E+11f;
            cUnit++; 
        }
        if (valueToConvert >= 10E+7f && cUnit < maxUnit)
        {
			convertStr +=  Mathf.Floor(valueToConvert/10E+7f).ToString("f0") + "억 ";
            valueToConvert -= Mathf.Floor(valueToConvert/10E+7f) * 10E+7f;
            cUnit++;
        }
        if (valueToConvert >= 10000f && cUnit < maxUnit)
        {
			convertStr +=  Mathf.Floor(valueToConvert/10000f).ToString("f0") + "만 ";
            valueToConvert -= Mathf.Floor(valueToConvert/10000f) * 10000f;
            cUnit++;
        }
		// Zero input prints "0", a zero remainder after a unit prints nothing, and negative input
		// returns an empty string.
		if (cUnit < maxUnit && valueToConvert > 0 || cUnit == 0 && valueToConvert == 0)
        {
            convertStr += valueToConvert.ToString("#,##0");
        }
        return convertStr;
    }
}
