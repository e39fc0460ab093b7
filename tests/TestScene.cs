using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using Xunit;

// The engine's state is static, so tests run one at a time.
[assembly: CollectionBehavior( DisableTestParallelization = true )]

// A new start of the game for each test: its own data folder, empty services and no singletons kept.
static class TestScene {

	public static Scene Load( RuntimePlatform platform ) {

		foreach( Type type in new Type[] { typeof( SocialManager ), typeof( SettingsManager ), typeof( MusicManager ) } ) {
			// A kept singleton would carry one test's state into the next; each class must keep
			// this field named _singleton.
			type.GetField( "_singleton", BindingFlags.NonPublic | BindingFlags.Static ).SetValue( null, null );
		}
		// A new folder for each test, so saved settings and cached scores never pass from one test
		// to another.
		Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;

		Social.localUser = new LocalUser();
		Social.scores.Clear();
		Social.achievements.Clear();
		// Signing out means the first frame has to sign in again.
		PlayGameServices.signOut();
		PlayGameServices.scores.Clear();
		PlayGameServices.achievements.Clear();
		PlayGameServices.failSignIn = false;

		return new Scene( platform );
	}

	// What a call writes to the log.
	public static string Output( Action action ) {

		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut( output );
		try {
			action();
		}
		finally {
			// Restored in finally, so an action that throws still leaves the console as it found
			// it.
			Console.SetOut( console );
		}
		return output.ToString();
	}
}
