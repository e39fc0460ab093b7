/*
 * Drives the scene the way the engine would. The first argument chooses the platform when it is
 * Android or IPhonePlayer. The scene is then built and started, and frames run at 1/60 s with a
 * single tap at frame 30. Each state change is printed, with the music that is playing at that
 * moment.
 */
using System;
using UnityEngine;

// Plays the engine's part: builds the scene, starts it, and runs frames until a little after the game has begun.
public class Program {

	public static void Main( string[] args ) {

		RuntimePlatform platform = Application.platform;
		if( args.Length > 0 && ( args[ 0 ] == "Android" || args[ 0 ] == "IPhonePlayer" ) ) {
			platform = Enum.Parse<RuntimePlatform>( args[ 0 ] );
		}
		Console.WriteLine( "Platform: " + platform + ", data in " + Application.persistentDataPath );

		Scene scene = new Scene( platform );
		scene.Start();
		ApplicationFlow.StateID stateID = scene.applicationFlow.stateID;
		Console.WriteLine( "State: " + stateID );

		int framesInGame = 0;
		// The loop ends only after five frames spent in Game, so if the state never reaches Game
		// it never stops.
		for( int frame = 0; framesInGame < 5; frame ++ ) {

			scene.Frame( 1.0f / 60.0f, frame == 30 );
			if( frame == 0 ) {
				Console.WriteLine( "Signed in: " + scene.socialManager.IsLoggedIn );
			}
			if( frame == 30 ) {
				Console.WriteLine( "Frame " + frame + ": tap" );
			}

			if( scene.applicationFlow.stateID != stateID ) {
				stateID = scene.applicationFlow.stateID;
				Console.WriteLine( "Frame " + frame + ": state " + stateID );
				// Music is reported only at a state change, and only if the source is playing by
				// then.
				if( scene.audioSource.isPlaying ) {
					Console.WriteLine( "Music: " + scene.audioSource.clip.name + " from " + scene.audioSource.time + "s" );
				}
			}
			if( stateID == ApplicationFlow.StateID.Game ) {
				framesInGame ++;
			}
		}
	}
}
