/*
 * Checks how SocialManager on Android merges Play Games server scores with the local leaderboard
 * cache. The high score it reads is the greater of the two, unless the cache file fails its check.
 * Checking against the server pulls higher server scores into the cache and submits higher cached
 * ones.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class LeaderboardCacheTests {

	/// <summary>
	/// The Play Games leaderboard IDs under which PlayGameServices keeps each board's score.
	/// </summary>
	const string _scoreBoard = "CgkIrPvh0okWEAIQAQ";
	const string _totalJumpedBoard = "CgkIrPvh0okWEAIQAg";
	const string _bestJumpBoard = "CgkIrPvh0okWEAIQAw";

	[Fact]
	public void TheHighScoreReadIsTheBetterOfTheServersAndTheCachesUnlessTheFileDisagrees() {

		Scene scene = TestScene.Load( RuntimePlatform.Android );
		PlayGameServices.scores[ _scoreBoard ] = 30;
		PlayGameServices.scores[ _totalJumpedBoard ] = 80;
		PlayGameServices.scores[ _bestJumpBoard ] = 30;
		LeaderboardCache cache = new LeaderboardCache();
		cache.SetHighScore( SocialManager.LeaderboardID.Score, 50 );
		cache.SetHighScore( SocialManager.LeaderboardID.TotalJumped, 50 );
		cache.SetHighScore( SocialManager.LeaderboardID.BestJump, 50 );

		// The two values of this file no longer agree.
		string bestJumpFile = Application.persistentDataPath + "/xsBestJump.xml";
		File.WriteAllText( bestJumpFile, File.ReadAllText( bestJumpFile ).Replace( "B=\"", "B=\"1" ) );

		scene.Start();
		scene.Frame( 1.0f / 60.0f );
		// Score is max(30, 50) = 50, and TotalJumped is max(80, 50) = 80. BestJump's altered file
		// is not used, which leaves the server's 30.
		Assert.Equal( 50, scene.socialManager.GetHighScore( SocialManager.LeaderboardID.Score ) );
		Assert.Equal( 80, scene.socialManager.GetHighScore( SocialManager.LeaderboardID.TotalJumped ) );
		Assert.Equal( 30, scene.socialManager.GetHighScore( SocialManager.LeaderboardID.BestJump ) );
	}

	[Fact]
	public void CheckingAgainstTheServerTakesAHigherServerScoreAndSubmitsAHigherCachedOne() {

		Scene scene = TestScene.Load( RuntimePlatform.Android );
		PlayGameServices.scores[ _scoreBoard ] = 30;
		PlayGameServices.scores[ _totalJumpedBoard ] = 80;
		LeaderboardCache cache = new LeaderboardCache();
		cache.SetHighScore( SocialManager.LeaderboardID.Score, 120 );
		cache.SetHighScore( SocialManager.LeaderboardID.TotalJumped, 50 );
		scene.Start();
		scene.Frame( 1.0f / 60.0f );

		// The cached 120 beats the server's 30 and is submitted. The server's 80 beats the cached
		// 50 and goes into the cache, which shows once the cache is reloaded.
		scene.socialManager.CheckCachedHiScoresAgainstServer();
		Assert.Equal( 120, PlayGameServices.scores[ _scoreBoard ] );
		// The submission also leaves four achievements reported.
		Assert.Equal( 4, PlayGameServices.achievements.Count );
		cache.LoadCachedHiScores();
		Assert.Equal( 80, cache.GetCachedHiScore( SocialManager.LeaderboardID.TotalJumped ) );
	}
}
