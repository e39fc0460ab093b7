using UnityEngine;
using Xunit;

public class SocialTests {

	static Scene StartOn( RuntimePlatform platform ) {

		Scene scene = TestScene.Load( platform );
		scene.Start();
		// Sign-in happens on the first frame, not in Start, so every caller runs one frame.
		scene.Frame( 1.0f / 60.0f );
		return scene;
	}

	static void SubmitAll( SocialManager socialManager, int score, int totalJumped, int bestJump ) {

		socialManager.SubmitScore( score );
		socialManager.SubmitTotalJumped( totalJumped );
		socialManager.SubmitBestJump( bestJump );
	}

	[Fact]
	public void OnAndroidSignsInOnTheFirstFrameAndSubmitsToGooglePlay() {

		Scene scene = StartOn( RuntimePlatform.Android );
		Assert.True( scene.socialManager.IsLoggedIn );
		// On Android the rating prompt sends the player to Google Play.
		Assert.Equal( UniRateMarketType.GooglePlay, scene.uniRate.marketType );

		SubmitAll( scene.socialManager, 57, 300, 12 );
		// The same three board ids, in order, that the cache tests use for Score, TotalJumped and
		// BestJump.
		Assert.Equal( 57, PlayGameServices.scores[ "CgkIrPvh0okWEAIQAQ" ] );
		Assert.Equal( 300, PlayGameServices.scores[ "CgkIrPvh0okWEAIQAg" ] );
		Assert.Equal( 12, PlayGameServices.scores[ "CgkIrPvh0okWEAIQAw" ] );
		// These three scores award exactly these three achievements, in this order.
		Assert.Equal( new string[] { "CgkIrPvh0okWEAIQBA", "CgkIrPvh0okWEAIQBQ", "CgkIrPvh0okWEAIQBg" }, PlayGameServices.achievements );
	}

	[Fact]
	public void OnIPhoneSignsInOnTheFirstFrameAndSubmitsToGameCenter() {

		Scene scene = StartOn( RuntimePlatform.IPhonePlayer );
		Assert.True( scene.socialManager.IsLoggedIn );

		SubmitAll( scene.socialManager, 57, 300, 12 );
		// Game Center has its own ids for the same three boards and achievements.
		Assert.Equal( 57, Social.scores[ "666" ] );
		Assert.Equal( 300, Social.scores[ "667" ] );
		Assert.Equal( 12, Social.scores[ "668" ] );
		Assert.Equal( new string[] { "1", "2", "3" }, Social.achievements.Keys );
	}

	[Fact]
	public void ZeroOrLessSubmitsNothing() {

		Scene scene = StartOn( RuntimePlatform.Android );
		// Zero and negative values are both skipped, on every board, and no achievement is
		// awarded.
		SubmitAll( scene.socialManager, 0, -1, 0 );
		Assert.Empty( PlayGameServices.scores );
		Assert.Empty( PlayGameServices.achievements );
	}

	[Theory]
	[InlineData( RuntimePlatform.Android )]
	[InlineData( RuntimePlatform.IPhonePlayer )]
	public void SignsInOnlyWhenTheSettingsAllowAndShowsOnlyWhenSignedIn( RuntimePlatform platform ) {

		Scene scene = TestScene.Load( platform );
		// Turned off before Start, so the first frame does not sign in; the second frame shows it
		// stays off.
		scene.settingsManager.attemptSignIn = false;
		scene.Start();
		scene.Frame( 1.0f / 60.0f );
		scene.Frame( 1.0f / 60.0f );
		Assert.False( scene.socialManager.IsLoggedIn );
		// While signed out, showing the boards writes nothing at all.
		Assert.Empty( TestScene.Output( scene.socialManager.ShowLeaderboards ) );
		Assert.Empty( TestScene.Output( scene.socialManager.ShowAchievements ) );

		// An explicit LogIn signs in even though the setting is off.
		scene.socialManager.LogIn();
		Assert.True( scene.socialManager.IsLoggedIn );
		Assert.StartsWith( "Leaderboards", TestScene.Output( scene.socialManager.ShowLeaderboards ) );
		Assert.StartsWith( "Achievements", TestScene.Output( scene.socialManager.ShowAchievements ) );
	}

	[Fact]
	public void OnAndroidAFailedSignInOrASignOutStopsSigningIn() {

		Scene scene = TestScene.Load( RuntimePlatform.Android );
		// A failed sign-in clears attemptSignIn, just as the sign-out below does.
		PlayGameServices.failSignIn = true;
		scene.Start();
		scene.Frame( 1.0f / 60.0f );
		Assert.False( scene.socialManager.IsLoggedIn );
		Assert.False( scene.settingsManager.attemptSignIn );

		PlayGameServices.failSignIn = false;
		// Turned back on, so that only the sign-out can clear it again.
		scene.settingsManager.attemptSignIn = true;
		scene.socialManager.LogIn();
		scene.socialManager.LogOut();
		Assert.False( scene.socialManager.IsLoggedIn );
		Assert.False( scene.settingsManager.attemptSignIn );
	}

	[Fact]
	public void ElsewhereTheNullProxyReadsMinusOne() {

		// Linux has no social platform, so reading a score gives -1 instead of a value.
		Scene scene = StartOn( RuntimePlatform.LinuxPlayer );
		Assert.False( scene.socialManager.IsLoggedIn );
		Assert.Equal( -1, scene.socialManager.GetHighScore( SocialManager.LeaderboardID.Score ) );
	}
}
