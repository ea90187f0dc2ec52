// Stand-in for the UnbiasedTime plugin (cheat-proof clock): not the vendor's code.
// Now() = wall clock at first use + game time (Time.realtimeSinceStartup) elapsed since then,
// so timers follow the game's own clock rather than later changes to the device clock.
// Its lead over the wall clock is kept in PlayerPrefs, so a new start goes on from where the last run left it;
// a new game (no lead saved, or after clear-all) starts from the wall clock.
using System;
using UnityEngine;

public class UnbiasedTime
{
	const string LeadKey = "unbiasedTimeLead";

	static UnbiasedTime instance;
	public static UnbiasedTime Instance => instance ??= new UnbiasedTime();

	DateTime startWallClock;
	double startGameTime;

	UnbiasedTime()
	{
		Begin();
	}

	void Begin()
	{
		startWallClock = DateTime.Now.AddSeconds(PlayerPrefs.GetFloat(LeadKey));
		startGameTime = Time.realtimeSinceStartup;
	}

	public DateTime Now()
	{
		if (!PlayerPrefs.HasKey(LeadKey)) Begin();
		DateTime now = startWallClock.AddSeconds(Time.realtimeSinceStartup - startGameTime);
		PlayerPrefs.SetFloat(LeadKey, (float)(now - DateTime.Now).TotalSeconds);
		return now;
	}
}
