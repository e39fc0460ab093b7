// Stand-in for Prime31's Twitter plugin: signs in when given a consumer key and secret, and logs each status.
using UnityEngine;

public static class TwitterAndroid {

	static string _consumerKey;
	static string _consumerSecret;

	public static void init( string consumerKey, string consumerSecret ) {
		_consumerKey = consumerKey;
		_consumerSecret = consumerSecret;
	}

	public static void showLoginDialog() {
		if( string.IsNullOrEmpty( _consumerKey ) || string.IsNullOrEmpty( _consumerSecret ) ) {
			TwitterManager.loginFailedEvent?.Invoke( "No consumer key and secret" );
			return;
		}
		TwitterManager.loginSucceededEvent?.Invoke( "LocalPlayer" );
	}

	public static void postStatusUpdate( string status ) {
		Debug.Log( "Tweet: " + status );
	}
}
