/*
 * Submits six player statistics to the game service's leaderboards and opens its leaderboard UI.
 * Awake subscribes to connection events and connects, calling OnPlayerConnected itself if the
 * player is already connected, and OnDestroy removes every handler. SendBoardScore attaches the
 * submission-result handler, then submits a digit count of total gold, ceocount, both cash counts
 * and the two level sums, one board each.
 */
using UnityEngine;

public class LeaderBoard : MonoBehaviour {
	private string leaderboard1 = "new leaderboard1";
	private string leaderboard2 = "new leaderboard2";
	private string leaderboard3 = "new leaderboard3";
	private string leaderboard4 = "new leaderboard4";
	private string leaderboard5 = "new leaderboard5";
	private string leaderboard6 = "new leaderboard6";

	void Awake() {
		//subscribe for additional events 
		UM_GameServiceManager.OnPlayerConnected += OnPlayerConnected;
		UM_GameServiceManager.OnPlayerDisconnected += OnPlayerDisconnected;
		
		//When the manager is initilized we want to automaticly connect to the service and cache the local player data
		SA_Singleton<UM_GameServiceManager>.instance.Connect();
		
		//if the player is allready connected we will not revice OnPlayerConnected event.
		//for this rason have to check the connection state manually
		if(SA_Singleton<UM_GameServiceManager>.instance.ConnectionSate == UM_ConnectionState.CONNECTED)
		{
			OnPlayerConnected();
		}
	}

	/// <summary>
	/// This also removes the score handler that SendBoardScore may have added.
	/// </summary>
	void OnDestroy() {
		UM_GameServiceManager.OnPlayerConnected -= OnPlayerConnected;
		UM_GameServiceManager.OnPlayerDisconnected -= OnPlayerDisconnected;
		UM_GameServiceManager.ActionScoreSubmitted -= HandleActionScoreSubmitted;
	}
	
	public void OnButtonClick() {
		Debug.Log ("Show LeaderBoards");
		// Does nothing while disconnected; scores are sent before the UI opens.
		if(SA_Singleton<UM_GameServiceManager>.instance.ConnectionSate == UM_ConnectionState.CONNECTED) {
			
			SendBoardScore();
			
			
			SA_Singleton<UM_GameServiceManager>.Instance.ShowLeaderBoardsUI();
		}
	}
	
	private void OnPlayerConnected() {
		Debug.Log("Player Connected!");
	}

	/// <summary>
	/// On success, logs the player's all-time global score from the returned board; otherwise logs
	/// the error code and description.
	/// </summary>
	private void HandleActionScoreSubmitted (UM_LeaderboardResult res) {
		if(res.IsSucceeded) {
			UM_Score score =  res.Leaderboard.GetCurrentPlayerScore(UM_TimeSpan.ALL_TIME, UM_CollectionType.GLOBAL);
			Debug.Log("Score submitted, new player high score: " + score.LongScore);

		} else {
			Debug.Log("Score submission failed: " + res.Error.Code + " / " + res.Error.Description);
		}
	}
	private void OnPlayerDisconnected() {
		Debug.Log("Player Disconnected!");
	}

	public void SendBoardScore () {
		// Removing first keeps repeated calls from stacking duplicate handlers; removing a handler
		// that is not attached has no effect on a C# event.
		UM_GameServiceManager.ActionScoreSubmitted -= HandleActionScoreSubmitted;
		UM_GameServiceManager.ActionScoreSubmitted += HandleActionScoreSubmitted;

		long score = 0;

		float gold = GameManager.Instance.click.totalGold;
		int i = 1;

		// Counts the digits of the integer part: 12345 goes to 1234.5, 123.45, 12.345, 1.2345,
		// then 0.12345 floors to 0, so i = 5. Any gold from 0 up to just under 10 gives 1.
		while (true) {
			float newScore = gold / 10;

			// 몫을 구할 때 소수점 이하의 수는 버림으로 처리
			if (Mathf.Floor(newScore) == 0) {
				break;
			} else {
				i = i + 1;
				gold = newScore;
			}
		}

		score = i;
		SA_Singleton<UM_GameServiceManager>.Instance.SubmitScore(leaderboard1, score);

		score = GameManager.Instance.save.ceocount;
		SA_Singleton<UM_GameServiceManager>.Instance.SubmitScore(leaderboard2, score);

		score = GameManager.Instance.click.cash;
		SA_Singleton<UM_GameServiceManager>.Instance.SubmitScore(leaderboard3, score);

		score = GameManager.Instance.click.cash_super;
		SA_Singleton<UM_GameServiceManager>.Instance.SubmitScore(leaderboard4, score);

		score = GameManager.Instance.save.GetAlbaLvSum();
		SA_Singleton<UM_GameServiceManager>.Instance.SubmitScore(leaderboard5, score);

		score = GameManager.Instance.save.GetCityLvSum();
		SA_Singleton<UM_GameServiceManager>.Instance.SubmitScore(leaderboard6, score);
	}
}
