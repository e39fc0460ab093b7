/*
 * Abstract base for the social backends. The abstract members must be implemented, while the
 * virtual ones default to doing nothing, so a backend overrides only what it supports.
 */
using UnityEngine;

public abstract class ISocialSingleton {

	public abstract bool IsLoggedIn { get; }

	public abstract void LogIn();
	
	public abstract void LogOut();

	public abstract int GetHighScore( SocialManager.LeaderboardID leaderboardID );
	
	public abstract void SubmitToLeaderboard( int score, SocialManager.LeaderboardID leaderboard );

	public virtual void AwardAchievement( SocialManager.AchievementID achievementID ) {

	}

	public virtual void CheckCachedHiScoresAgainstServer( IAchievementAwarder achievementAwarder ) {
		
	}

	public virtual void ShowLeaderboards() {
		
	}
	
	public virtual void ShowAchievements() {
		
	}

	public virtual void OnApplicationFocus( bool focussed ) {

	}
	
}
