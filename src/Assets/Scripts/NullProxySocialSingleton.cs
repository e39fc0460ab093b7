/*
 * Backend for platforms without a social service. It reports not logged in, returns -1 for every
 * score and ignores every call.
 */
using UnityEngine;

public class NullProxySocialSingleton : ISocialSingleton {

	public override bool IsLoggedIn {
		get {
			return false;
		}
	}
	
	public override int GetHighScore( SocialManager.LeaderboardID leaderboardID ) {
		return -1;
	}
	
	public override void SubmitToLeaderboard( int score, SocialManager.LeaderboardID leaderboard ) {
		
	}

	public override void ShowLeaderboards() {

	}
	
	public override void LogIn() {
		
	}
	
	public override void LogOut() {
		
	}
}
