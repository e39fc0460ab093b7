/*
 * A contract for checking a leaderboard's newly reported score for achievements to award.
 */
using UnityEngine;

public interface IAchievementAwarder {

	void CheckForAchievementAward( SocialManager.LeaderboardID id, int score );
}
