/*
 * Stores countdown deadlines in PlayerPrefs under the TimerCode keys and reports how long remains
 * on each. SetTimer saves now plus the given seconds as a DateTime binary string. GetTimeSpan
 * reads that value back and subtracts the current time from the same UnbiasedTime clock.
 */
using UnityEngine;
using System;

public class TimerCode
{
    public const string AD_1 = "adTimer";
    public const string AD_2 = "adTimer2";
    public const string AD_3 = "adTimer3";
    public const string AD_4 = "adTimer4";
    public const string SkillTime_1 = "timerSkill1";
    public const string CoolTime_1 = "timerCool1";
}

public class TimerManager : MonoBehaviour
{

    private static TimerManager instance;

    public static TimerManager Instance
    {
        get
        {
            // Creates its own host GameObject on first access, so no scene setup is needed.
            if (instance == null)
            {
                GameObject tempObj = new GameObject("TimerManagerSingleton");
                instance = tempObj.AddComponent<TimerManager>();
            }
            return instance;
        }
    }

    public void SetTimer(string key, int seconds)
    {
        WriteTimestamp(key, UnbiasedTime.Instance.Now().AddSeconds(seconds));
    }

    public TimeSpan GetTimeSpan(string key)
    {
        // A missing key reads as the default "0", so timers never set and empty values both report
        // zero time remaining.
        if (PlayerPrefs.GetString(key, "0") == "0" || PlayerPrefs.GetString(key, "0") == string.Empty)
        {
            return new TimeSpan();
        }

        // A stored value that is not a number makes Convert.ToInt64 throw a FormatException.
        long lastTimestamp = Convert.ToInt64(PlayerPrefs.GetString(key, "0"));
        if (lastTimestamp == 0)
        {
            return new TimeSpan();
        }

        DateTime lastTime = DateTime.FromBinary(lastTimestamp);
        // Goes negative once the deadline passes. For example, SetTimer(key, 60) read 90 seconds
        // later gives about -30 seconds, so any value at or below zero means the timer has run
        // out.
        TimeSpan timeRemaining = lastTime - UnbiasedTime.Instance.Now();

        return timeRemaining;
    }

    
    void WriteTimestamp(string key, DateTime time)
    {
        PlayerPrefs.SetString(key, time.ToBinary().ToString());
    }
}
