/*
 * Checks Tweeter's Twitter sign-in on Android. With a consumer key and secret, the login dialog
 * signs in, and a tweet with an image posts its text. Without a secret, the login fails.
 */
using UnityEngine;
using Xunit;

public class TweeterTests {

	[Fact]
	public void LogsInWithTheConsumerKeyAndSecretAndTweetsTheTextOfATweetWithAnImage() {

		Scene scene = TestScene.Load( RuntimePlatform.Android );
		scene.Start();
		// Start alone does not log in.
		Assert.False( scene.tweeter.IsLoggedIn() );

		scene.tweeter.ShowLoginDialog();
		Assert.True( scene.tweeter.IsLoggedIn() );
		Assert.Contains( "Tweet: New high score", TestScene.Output( () => scene.tweeter.TweetWithImage( "New high score", "screenshot.png" ) ) );
	}

	[Fact]
	public void LoginFailsWithoutAConsumerSecret() {

		Scene scene = TestScene.Load( RuntimePlatform.Android );
		// The secret is cleared before Start, so the login has none to use.
		scene.tweeter.consumerSecret = null;
		scene.Start();
		scene.tweeter.ShowLoginDialog();
		Assert.False( scene.tweeter.IsLoggedIn() );
	}
}
