// Stand-in for the UnbiasedTime plugin (cheat-proof clock): not the vendor's code.
// Now() = wall clock read once at first use + game time (Time.realtimeSinceStartup) elapsed since then,
// so timers follow the game's own clock rather than later changes to the device clock.
using System;
using UnityEngine;

public class UnbiasedTime
{
	static UnbiasedTime instance;
	public static UnbiasedTime Instance => instance ??= new UnbiasedTime();

	readonly DateTime startWallClock;
	readonly double startGameTime;

	UnbiasedTime()
	{
		startWallClock = DateTime.Now;
		startGameTime = Time.realtimeSinceStartup;
	}

	public DateTime Now() => startWallClock.AddSeconds(Time.realtimeSinceStartup - startGameTime);
}
