using UnityEngine;

/// <summary>
/// Sends a new personal best to its mode's leaderboard: TryAgain sets highScoreInt, then gameOver
/// (Easy) or gameOver2 (Hard), and the next Update reports the score once and clears the flag.
/// </summary>
[System.Serializable]
public class GameCenterUpload : MonoBehaviour {
	
	public string leaderboardEasy = "easy";
	public string leaderboardHard = "hard";
	
	[System.NonSerialized]
	public bool gameOver;
	[System.NonSerialized]
	public bool gameOver2;
	[System.NonSerialized]
	public int highScoreInt;
	
	
	public virtual void  Update () {
		if(gameOver){
			gameOver = false;
			Social.ReportScore(highScoreInt, leaderboardEasy, Reported);
		}
		if(gameOver2){
			gameOver2 = false;
			Social.ReportScore(highScoreInt, leaderboardHard, Reported);
		}
	}
	
	
	void Reported (bool success) {
		Debug.Log("Score reported: " + success);
	}
}
