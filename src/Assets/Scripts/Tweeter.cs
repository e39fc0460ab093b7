/*
 * Thin wrapper over the Android Twitter plugin. Start initialises it with the inspector keys and
 * subscribes to login events, which keep a logged-in flag. OnDisable removes those subscriptions.
 * Tweets are posted as plain status updates.
 */
using UnityEngine;

public class Tweeter : MonoBehaviour {
	
	public string consumerKey;
	public string consumerSecret;

	bool _loggedIn;

	void Start() {

		TwitterAndroid.init( consumerKey, consumerSecret );

		_loggedIn = false;
		TwitterManager.loginSucceededEvent += OnLoginSucceeded;
		TwitterManager.loginFailedEvent += OnLoginFailed;
	}

	void OnDisable() {

		TwitterManager.loginSucceededEvent -= OnLoginSucceeded;
		TwitterManager.loginFailedEvent -= OnLoginFailed;
	}

	public bool IsEnabled() {
		return true;
	}

	/// <summary>
	/// IsEnabled always returns true, so this returns the flag set by the last login event.
	/// </summary>
	public bool IsLoggedIn() {
		if( !IsEnabled() ) {
			return false;
		}

		return _loggedIn;
	}

	public void ShowLoginDialog() {

		TwitterAndroid.showLoginDialog();
	}

	public void TweetWithImage( string message, string imagePath ) {

		Tweet( message );	// Does not support images
	}

	public void Tweet( string message ) {

		TwitterAndroid.postStatusUpdate( message );
	}

	void OnLoginSucceeded( string screenName ) {
		_loggedIn = true;
	}
	
	void OnLoginFailed( string error ) {
		_loggedIn = false;
	}
}
