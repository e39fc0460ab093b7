/*
 * Implements ISocialSingleton through Unity's Social API, which is used on iPhone. After a
 * successful authentication it creates and loads a friends-only, all-time leaderboard object for
 * each LeaderboardID. GetHighScore reads the local user's score from those objects once they
 * finish loading. Submissions report the higher of the new and known scores. Achievements are
 * reported as 100 percent progress.
 */
using UnityEngine;

public class UnitySMSocialSingleton : ISocialSingleton {

	/// <summary>
	/// Indexed by LeaderboardID. Each slot stays null until LoadLeaderboard runs after
	/// authentication.
	/// </summary>
	UnityEngine.SocialPlatforms.ILeaderboard[] _leaderboards;
	UnityEngine.SocialPlatforms.IUserProfile[] _leaderboardUserProfiles;

	public UnitySMSocialSingleton() {

		int count = (int) SocialManager.LeaderboardID.Count;
		_leaderboards = new UnityEngine.SocialPlatforms.ILeaderboard[count];
	}

	public override bool IsLoggedIn {
		get {
			// Checks for a null localUser before reading authenticated.
			return ( UnityEngine.Social.localUser != null ) && ( UnityEngine.Social.localUser.authenticated );
		}
	}
	
	public override void LogIn() {
		
		UnityEngine.Social.localUser.Authenticate( OnAuthentication );
	}

	public override void LogOut() {
		
	}
	
	/// <summary>
	/// Returns -1 until the leaderboard object exists and has finished loading. After that it
	/// returns the local user's score cast to int.
	/// </summary>
	public override int GetHighScore( SocialManager.LeaderboardID leaderboardID ) {
		
		int score = -1;
		
		UnityEngine.SocialPlatforms.ILeaderboard leaderboard = _leaderboards[(int) leaderboardID];
		
		if( leaderboard != null ) {
			if( !leaderboard.loading ) {
				score = (int) leaderboard.localUserScore.value;
			}
		}
		return score;
	}
	
	public override void SubmitToLeaderboard( int score, SocialManager.LeaderboardID leaderboard ) {
		
		string leaderboardIDString = GetLeaderboardIDString( leaderboard );
		
		// Example: a known 80 and a new 50 report 80. With nothing loaded, -1 is known, so the new
		// score is reported.
		int existingScore = GetHighScore( leaderboard );
		if( score > existingScore ) {
			existingScore = score;
		}
		
		UnityEngine.Social.ReportScore( existingScore, leaderboardIDString, SubmitScoreCallback );
	}
	
	public override void AwardAchievement( SocialManager.AchievementID achievementID ) {
		
		string achievementIDString = GetAchievementIDString( achievementID );
		
		// 100 progress unlocks the achievement outright.
		UnityEngine.Social.ReportProgress( achievementIDString, 100.0f, AwardAchievementCallback );
	}
	
	public override void ShowLeaderboards() {
		
		UnityEngine.Social.ShowLeaderboardUI();
	}
	
	public override void ShowAchievements() {
		
		UnityEngine.Social.ShowAchievementsUI();
	}	

	void OnAuthentication( bool success ) {
		
		// Leaderboards are created only after a successful sign-in, so GetHighScore stays -1 if
		// authentication fails.
		if( success ) {
			for (SocialManager.LeaderboardID id = SocialManager.LeaderboardID.Score; id < SocialManager.LeaderboardID.Count; id ++) {
				
				LoadLeaderboard( id );
			}
		}
		else {
		}
	}

	void LoadLeaderboard( SocialManager.LeaderboardID leaderboardID ) {
		
		UnityEngine.SocialPlatforms.ILeaderboard leaderboard = UnityEngine.Social.CreateLeaderboard();
		
		_leaderboards[(int) leaderboardID] = leaderboard;
		
		leaderboard.id = GetLeaderboardIDString( leaderboardID );
		leaderboard.timeScope = UnityEngine.SocialPlatforms.TimeScope.AllTime;
		// Loads friends' scores only, and GetHighScore reads the local user's entry from them.
		leaderboard.userScope = UnityEngine.SocialPlatforms.UserScope.FriendsOnly;
		
		leaderboard.LoadScores( OnLoadedScores );
	}
	
	void OnLoadedScores( bool success ) {
		if( success ) {

		}
		else {
			
		}
	}
	
	string GetLeaderboardIDString( SocialManager.LeaderboardID leaderboardID ) {
		
		switch( leaderboardID ) {
			
		case SocialManager.LeaderboardID.Score:
			return "666";
			
		case SocialManager.LeaderboardID.TotalJumped:
			return "667";
			
		case SocialManager.LeaderboardID.BestJump:
			return "668";
			
		default:
			// LeaderboardID.Count and any out-of-range value map to an empty ID string.
			return string.Empty;
		}
	}
	
	string GetAchievementIDString( SocialManager.AchievementID achievementID ) {
		
		switch( achievementID ) {
			
		case SocialManager.AchievementID.Score10:
			return "1";
			
		case SocialManager.AchievementID.Score20:
			return "2";
			
		case SocialManager.AchievementID.Score50:
			return "3";
		
		case SocialManager.AchievementID.Score100:
			return "4";
		
		case SocialManager.AchievementID.Score200:
			return "5";

		case SocialManager.AchievementID.Score500:
			return "6";

		default:
			// AchievementID.Count and any out-of-range value map to an empty ID string.
			return string.Empty;
		}
	}	

	void SubmitScoreCallback( bool success ) {
		
		if( success ) {

		}
		else {
			
		}
	}
	
	void AwardAchievementCallback( bool success ) {
		
		if( success ) {
		}
		else {
		}
	}
}
