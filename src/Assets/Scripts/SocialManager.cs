/*
 * Scene-facing social API. It picks a backend once per run and keeps it in a static field, then
 * forwards scores, logins and UI requests to it. On iPhone and Android the platform backend is
 * wrapped in CachedSocialSingleton, and other platforms get NullProxySocialSingleton. It awards
 * score achievements by threshold, and on the first Update after settingsManager is available it
 * signs in if the stored setting allows.
 */
using UnityEngine;

public class SocialManager : MonoBehaviour, IAchievementAwarder {
		
	public SettingsManager settingsManager;

	public enum AchievementID {
		Score10,
		Score20,
		Score50,
		Score100,
		Score200,
		Score500,

		Count
	}

	public enum LeaderboardID {
		Score,
		TotalJumped,
		BestJump,

		Count
	}


	/// <summary>
	/// Static, so the backend survives scene reloads and is created by the first Start only. Every
	/// method except OnApplicationFocus assumes Start has already set it.
	/// </summary>
	static ISocialSingleton _singleton = null;

	public bool IsLoggedIn {
		get {
			return _singleton.IsLoggedIn;
		}
	}

	public int GetHighScore( LeaderboardID leaderboardID ) {
		
		return _singleton.GetHighScore( leaderboardID );
	}


	void Start() {

		// This object is needed only on Android, where its market type is set below.
		UniRate uniRate = FindObjectOfType<UniRate>();

		if( _singleton == null ) {

			switch( Application.platform ) {

			case RuntimePlatform.IPhonePlayer:
				_singleton = new CachedSocialSingleton( new UnitySMSocialSingleton() );
				break;
			
			case RuntimePlatform.Android:
				_singleton = new CachedSocialSingleton( new GooglePlaySocialSingleton() );
				uniRate.marketType = UniRateMarketType.GooglePlay;
				break;
			
			default:
				// This backend is not wrapped, so its cache check is the inherited no-op.
				_singleton = new NullProxySocialSingleton();
				break;
			}
		}
	}

	void OnApplicationFocus( bool focussed ) {

		if( _singleton == null ) {
			return;
		}

		_singleton.OnApplicationFocus( focussed );
	}

	public void LogIn() {
		
		_singleton.LogIn();
	}

	public void LogOut() {
		
		_singleton.LogOut();
	}

	public void ShowLeaderboards() {

		if( !_singleton.IsLoggedIn ) {
			return;
		}

		_singleton.ShowLeaderboards();
	}

	public void ShowAchievements(){

		if( !_singleton.IsLoggedIn ) {
			return;
		}

		_singleton.ShowAchievements();
	}

	public void SubmitScore( int score ) {

		// Zero and negative scores are never submitted. The two submit methods below do the same.
		if( score <= 0 ) {
			return;
		}

		_singleton.SubmitToLeaderboard( score, LeaderboardID.Score );

		CheckForAchievementAward( LeaderboardID.Score, score );
	}

	/// <summary>
	/// Ordered like AchievementID, so index i is the threshold for achievement i.
	/// </summary>
	int[] achievementThresholds = { 10, 20, 50, 100, 200, 500 };

	public void CheckForAchievementAward( LeaderboardID id, int score ) {

		if( id != LeaderboardID.Score ) {
			return;
		}

		// Every reached threshold is awarded each time, including ones already unlocked. For
		// example, a score of 57 awards Score10, Score20 and Score50.
		for( int i = 0; i < (int) AchievementID.Count; i ++) {

			if( score >= achievementThresholds[i] ) {
				_singleton.AwardAchievement( (AchievementID) i );
			}
		}
	}

	public void SubmitTotalJumped( int totalJumped ) {
		
		if( totalJumped <= 0 ) {
			return;
		}
		
		_singleton.SubmitToLeaderboard( totalJumped, LeaderboardID.TotalJumped );
	} 

	public void SubmitBestJump( int bestJump ) {

		if( bestJump <= 0 ) {
			return;
		}

		_singleton.SubmitToLeaderboard( bestJump, LeaderboardID.BestJump );
	}
	
	public void CheckCachedHiScoresAgainstServer() {
		
		_singleton.CheckCachedHiScoresAgainstServer( this );
	}

	bool _hasCheckedAttemptSignIn;

	void Update() {
		
		// Unity's bool conversion treats an unassigned or destroyed settingsManager as false. The
		// flag makes the setting check happen only once, on the first frame where the manager
		// exists.
		if( !_hasCheckedAttemptSignIn && settingsManager ) {
			_hasCheckedAttemptSignIn = true;
			if( settingsManager.attemptSignIn ) {
				_singleton.LogIn();
			}
		}

	}
}
