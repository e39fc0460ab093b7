/*
 * Implements ISocialSingleton on Android through the Play Game Services plugin's PlayGameServices
 * calls and GPGManager events. The constructor marks every leaderboard score unknown (-1) and
 * subscribes to the authentication, sign-out, licence and score-loading events. A successful
 * sign-in stores the player ID and requests every leaderboard's scores. The results arrive
 * asynchronously in onLoadScoresSucceeded, which fills the per-leaderboard best scores that
 * GetHighScore returns. A sign-in failure or LogOut clears the persisted attemptSignIn setting.
 */
using UnityEngine;
using System.Collections.Generic;

public class GooglePlaySocialSingleton : ISocialSingleton {

	string _playerID;

	/// <summary>
	/// Best server score for the local player per leaderboard, indexed by LeaderboardID; -1 until
	/// scores load.
	/// </summary>
	int[] _userHighScoreForLeaderboard;

	SettingsManager _settingsManager;

	/// <summary>
	/// Indexed by LeaderboardID order. GetLeaderboardIDFromString walks the first
	/// LeaderboardID.Count entries, so the array needs at least that many.
	/// </summary>
	string[] leaderboardIDStrings = {
		"CgkIrPvh0okWEAIQAQ",	// score
		"CgkIrPvh0okWEAIQAg",	// totaljumped
		"CgkIrPvh0okWEAIQAw"	// bestjump
	};

	/// <summary>
	/// Indexed by AchievementID order.
	/// </summary>
	string[] achievementIDStrings = {
		"CgkIrPvh0okWEAIQBA",	// Score10
		"CgkIrPvh0okWEAIQBQ",	// Score20
		"CgkIrPvh0okWEAIQBg",	// Score50
		"CgkIrPvh0okWEAIQBw",	// Score100
		"CgkIrPvh0okWEAIQCA",	// Score200
		"CgkIrPvh0okWEAIQCQ"	// Score500
	};

	public GooglePlaySocialSingleton() {

		int count = (int) SocialManager.LeaderboardID.Count;
		_userHighScoreForLeaderboard = new int[count];
		for( int i = 0; i < count; i ++) {
			_userHighScoreForLeaderboard[i] = -1;
		}

		GPGManager.authenticationSucceededEvent += onAuthenticationSucceeded;
		GPGManager.authenticationFailedEvent += onAuthenticationFailed;

		GPGManager.licenseCheckFailedEvent += onLicenseCheckFailed;
		GPGManager.userSignedOutEvent += onUserSignedOut;

		GPGManager.loadScoresSucceededEvent += onLoadScoresSucceeded;
		GPGManager.loadScoresFailedEvent += onLoadScoresFailed;

		PlayGameServices.enableDebugLog( true );
		PlayGameServices.setAchievementToastSettings( GPGToastPlacement.TOP, 0 );
	}

	/// <summary>
	/// Looks up the object named "Settings" once and caches it. If no such object exists, Find
	/// returns null and GetComponent throws.
	/// </summary>
	SettingsManager settingsManager {
		get {
			if( _settingsManager == null ) {
				_settingsManager = GameObject.Find("Settings").GetComponent<SettingsManager>();
			}
			return _settingsManager;
		}
	}

	public override bool IsLoggedIn {
		get {
			return PlayGameServices.isSignedIn();
		}
	}
	
	public override void LogIn() {
		
		PlayGameServices.authenticate();
	}
	
	void LogInSilently() {
		
		PlayGameServices.attemptSilentAuthentication();
	}
	
	public override void LogOut() {
		
		PlayGameServices.signOut();
		// Setting this persists the value, so SocialManager does not sign in automatically on the
		// next launch.
		settingsManager.attemptSignIn = false;
	}
	

	public override int GetHighScore( SocialManager.LeaderboardID leaderboardID ) {
		
		// Stays -1 until onLoadScoresSucceeded fills it. Submitting a score does not update it.
		return _userHighScoreForLeaderboard[(int) leaderboardID];
	}
	
	public override void SubmitToLeaderboard( int score, SocialManager.LeaderboardID leaderboard ) {

		PlayGameServices.submitScore( GetLeaderboardIDString( leaderboard ), score );
	}

	public override void ShowLeaderboards() {

		PlayGameServices.showLeaderboards();
	}

	public override void ShowAchievements() {
		
		PlayGameServices.showAchievements();
	}


	/// <summary>
	/// Stores the player ID used to filter loaded scores, then requests all-time scores for each
	/// leaderboard.
	/// </summary>
	void onAuthenticationSucceeded( string userID ) {

		GPGPlayerInfo playerinfo = PlayGameServices.getLocalPlayerInfo();

		_playerID = playerinfo.playerId;

		for( int i = 0; i < (int) SocialManager.LeaderboardID.Count; i ++) {
			PlayGameServices.loadScoresForLeaderboard( GetLeaderboardIDString( (SocialManager.LeaderboardID) i ), GPGLeaderboardTimeScope.AllTime, true, true );
		}
	}

	void onAuthenticationFailed( string error ) {

		// A failed sign-in turns off automatic sign-in so it is not retried at the next start.
		settingsManager.attemptSignIn = false;
	}

	void onUserSignedOut() {
		
	}
	/// <summary>
	/// A loaded list can hold other players' entries. Only the local player's entries with a known
	/// leaderboard ID are kept, and each one overwrites that slot with its value cast to int.
	/// </summary>
	void onLoadScoresSucceeded( List<GPGScore> scores ) {
		
		Prime31.Utils.logObject( scores );

		foreach( GPGScore score in scores ) {

			if( score.playerId != _playerID ) {
				continue;
			}

			SocialManager.LeaderboardID id = GetLeaderboardIDFromString( score.leaderboardId );

			if( id == SocialManager.LeaderboardID.Count ) {
				continue;
			}

			_userHighScoreForLeaderboard[(int) id] = (int) score.value;
		}

	}

	void onLoadScoresFailed( string leaderboardIDString, string errorString ) {
		
	}


	void onLicenseCheckFailed() {
	}


	string GetLeaderboardIDString( SocialManager.LeaderboardID id ) {
		
		return leaderboardIDStrings[(int) id];
	}

	string GetAchievementIDString( SocialManager.AchievementID id ) {
		
		return achievementIDStrings[(int) id];
	}

	/// <summary>
	/// A linear search that returns LeaderboardID.Count when no string matches.
	/// </summary>
	SocialManager.LeaderboardID GetLeaderboardIDFromString( string leaderboardIDString ) {
		
		for( int i = 0; i < (int) SocialManager.LeaderboardID.Count; i ++) {
			if( leaderboardIDString == leaderboardIDStrings[i] ) {
				return (SocialManager.LeaderboardID) i;
			}
		}
		return SocialManager.LeaderboardID.Count;
	}

	public override void AwardAchievement( SocialManager.AchievementID achievementID ) {

		PlayGameServices.unlockAchievement( GetAchievementIDString( achievementID ), true );
	}

}
