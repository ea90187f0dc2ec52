// Stand-in for Stan's Assets Ultimate Mobile game services (UM_GameServiceManager, leaderboards): not the vendor's code.
// No sign-in service behind it: Connect() succeeds at once and submitted scores are kept in memory per leaderboard.
using System;
using System.Collections.Generic;

public enum UM_ConnectionState { DISCONNECTED, CONNECTED }
public enum UM_TimeSpan { ALL_TIME }
public enum UM_CollectionType { GLOBAL }

public class UM_Score
{
	public long LongScore { get; }
	public UM_Score(long score) { LongScore = score; }
}

public class UM_Leaderboard
{
	public string Id { get; }
	readonly UM_Score score;

	public UM_Leaderboard(string id, long score) { Id = id; this.score = new UM_Score(score); }

	public UM_Score GetCurrentPlayerScore(UM_TimeSpan span, UM_CollectionType collection) => score;
}

public class UM_LeaderboardResult
{
	public bool IsSucceeded => Error == null;
	public UM_Leaderboard Leaderboard { get; }
	public SA_Error Error { get; }

	public UM_LeaderboardResult(UM_Leaderboard leaderboard, SA_Error error = null) { Leaderboard = leaderboard; Error = error; }
}

public class UM_GameServiceManager
{
	public static event Action OnPlayerConnected;
	public static event Action OnPlayerDisconnected;
	public static event Action<UM_LeaderboardResult> ActionScoreSubmitted;

	readonly Dictionary<string, long> scores = new Dictionary<string, long>();

	public UM_ConnectionState ConnectionSate { get; private set; } = UM_ConnectionState.DISCONNECTED;

	// Not in the game's calls: read back the last score submitted to a leaderboard (0 if none).
	public long GetScore(string leaderboardId) => scores.TryGetValue(leaderboardId, out long s) ? s : 0;

	public void Connect()
	{
		if (ConnectionSate == UM_ConnectionState.CONNECTED) return;
		ConnectionSate = UM_ConnectionState.CONNECTED;
		OnPlayerConnected?.Invoke();
	}

	public void SubmitScore(string leaderboardId, long score)
	{
		if (ConnectionSate != UM_ConnectionState.CONNECTED)
		{
			ActionScoreSubmitted?.Invoke(new UM_LeaderboardResult(null, new SA_Error(1, "Player not connected")));
			return;
		}
		scores[leaderboardId] = score;
		ActionScoreSubmitted?.Invoke(new UM_LeaderboardResult(new UM_Leaderboard(leaderboardId, score)));
	}

	public void ShowLeaderBoardsUI()
	{
		UnityEngine.Debug.Log("[Leaderboards] UI opened (" + scores.Count + " leaderboards)");
	}
}
