// Stand-in for Prime31's Google Play Games plugin: an in-memory Google Play Games with one local player.
using UnityEngine;

public static class PlayGameServices {

	const string _playerID = "LocalPlayer";

	static bool _signedIn;

	// The player's best score for each leaderboard, and the unlocked achievements.
	public static readonly Dictionary<string, long> scores = new Dictionary<string, long>();
	public static readonly HashSet<string> achievements = new HashSet<string>();

	// Set by a test for a sign-in that fails.
	public static bool failSignIn;

	public static void enableDebugLog( bool shouldEnable ) {
	}

	public static void setAchievementToastSettings( GPGToastPlacement placement, int offset ) {
	}

	/// <summary>
	/// Signs in at once and raises its events before returning, whereas the real plugin signs in
	/// through Google Play in the background and reports the result later.
	/// </summary>
	public static void authenticate() {

		// The plugin's licence check always refuses here.
		GPGManager.licenseCheckFailedEvent?.Invoke();

		if( failSignIn ) {
			GPGManager.authenticationFailedEvent?.Invoke( "Sign-in failed" );
			return;
		}
		_signedIn = true;
		GPGManager.authenticationSucceededEvent?.Invoke( _playerID );
	}

	public static void attemptSilentAuthentication() {
		authenticate();
	}

	public static bool isSignedIn() {
		return _signedIn;
	}

	public static void signOut() {
		_signedIn = false;
		GPGManager.userSignedOutEvent?.Invoke();
	}

	public static GPGPlayerInfo getLocalPlayerInfo() {
		return new GPGPlayerInfo { playerId = _playerID };
	}

	public static void submitScore( string leaderboardId, long score ) {
		if( !scores.ContainsKey( leaderboardId ) || scores[ leaderboardId ] < score ) {
			scores[ leaderboardId ] = score;
		}
	}

	/// <summary>
	/// Time scope, social and personal-window arguments are ignored here; only the local player's
	/// best score is returned.
	/// </summary>
	public static void loadScoresForLeaderboard( string leaderboardId, GPGLeaderboardTimeScope timeScope, bool isSocial, bool personalWindow ) {
		List<GPGScore> loaded = new List<GPGScore>();
		if( scores.ContainsKey( leaderboardId ) ) {
			loaded.Add( new GPGScore { playerId = _playerID, leaderboardId = leaderboardId, value = scores[ leaderboardId ] } );
		}
		GPGManager.loadScoresSucceededEvent?.Invoke( loaded );
	}

	public static void unlockAchievement( string achievementId, bool showsCompletionNotification ) {
		achievements.Add( achievementId );
		Debug.Log( "Achievement unlocked: " + achievementId );
	}

	public static void showLeaderboards() {
		Debug.Log( "Leaderboards: " + string.Join( ", ", scores ) );
	}

	public static void showAchievements() {
		Debug.Log( "Achievements: " + string.Join( ", ", achievements ) );
	}
}
