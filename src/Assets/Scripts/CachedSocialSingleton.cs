/*
 * Adds a local leaderboard cache on top of another ISocialSingleton backend and forwards every
 * call to it. Submitted scores are passed on and also kept in a LeaderboardCache, so GetHighScore
 * can report a best score that the backend has not yet returned. LogIn starts the backend login
 * and then loads the cache from disk. CheckCachedHiScoresAgainstServer later settles each
 * leaderboard in one direction: a higher server score is copied into the cache, and a higher
 * cached score is submitted to the server.
 */
using UnityEngine;

public class CachedSocialSingleton : ISocialSingleton {

	ISocialSingleton _socialSingleton;

	LeaderboardCache _leaderboardCache;

	public CachedSocialSingleton( ISocialSingleton socialSingleton ) {

		_socialSingleton = socialSingleton;
		_leaderboardCache = new LeaderboardCache();
	}

	public override bool IsLoggedIn {
		get {
			return _socialSingleton.IsLoggedIn;
		}
	}
	
	/// <summary>
	/// Returns the larger of the backend and cached values. For example, backend 40 and cache 55
	/// give 55; a backend that has not loaded scores reports -1, so the cache wins.
	/// </summary>
	public override int GetHighScore( SocialManager.LeaderboardID leaderboardID ) {
		
		int hiscore = _socialSingleton.GetHighScore( leaderboardID );

		int cachedhiscore = _leaderboardCache.GetCachedHiScore( leaderboardID );

		if( cachedhiscore > hiscore ) {
			hiscore = cachedhiscore;
		}
		return hiscore;
	}
	
	public override void SubmitToLeaderboard( int score, SocialManager.LeaderboardID leaderboard ) {

		_socialSingleton.SubmitToLeaderboard( score, leaderboard );

		// Optimistic local cache. Will be verified when logging in.
		_leaderboardCache.SetHighScoreIfGreater( leaderboard, score );
	}

	public override void AwardAchievement( SocialManager.AchievementID achievementID ) {
		
		_socialSingleton.AwardAchievement( achievementID );
	}

	/// <summary>
	/// Runs once per leaderboard, from Score up to but not including Count.
	/// </summary>
	public override void CheckCachedHiScoresAgainstServer( IAchievementAwarder achievementAwarder ) {

		for (SocialManager.LeaderboardID id = SocialManager.LeaderboardID.Score; id < SocialManager.LeaderboardID.Count; id ++) {
			
			CheckCachedHiScoreAgainstServer( id, achievementAwarder );
		}
	}

	/// <summary>
	/// The server value is -1 until the backend has loaded scores. Running this before that makes
	/// any cached score look higher, so it gets submitted.
	/// </summary>
	void CheckCachedHiScoreAgainstServer( SocialManager.LeaderboardID leaderboardID, IAchievementAwarder achievementAwarder ) {
		
		int cachedhiscore = _leaderboardCache.GetCachedHiScore( leaderboardID );

		int serverhiscore = _socialSingleton.GetHighScore( leaderboardID );
		

		if( cachedhiscore < serverhiscore ) {
			// Server has a higher hi-score, so sync the local cache.
			_leaderboardCache.SetHighScoreIfGreater( leaderboardID, serverhiscore );
		}
		else if( cachedhiscore > serverhiscore ) {
			// Submit the new local cached hi-score
			SubmitToLeaderboard( cachedhiscore, leaderboardID );
			// The SubmitToLeaderboard call above also offers an equal value to the cache, so the
			// cache file is not rewritten. The achievement check uses the cached score.
			achievementAwarder.CheckForAchievementAward( leaderboardID, cachedhiscore );
		}
	}


	public override void ShowLeaderboards() {
		_socialSingleton.ShowLeaderboards();
	}

	public override void ShowAchievements() {
		_socialSingleton.ShowAchievements();
	}
	
	/// <summary>
	/// Until the first LogIn, every cache entry is 0 from array creation. After loading, an entry
	/// is -1 when no valid cache file exists.
	/// </summary>
	public override void LogIn() {
		_socialSingleton.LogIn();

		_leaderboardCache.LoadCachedHiScores();
	}

	public override void LogOut() {
		_socialSingleton.LogOut();
	}

	public override void OnApplicationFocus( bool focussed ) {
		_socialSingleton.OnApplicationFocus( focussed );
	}
}
