/*
 * Checks that the flow starts in the front end, that setting stateID swaps which state's object is
 * active, and that each entry into the game state picks the next music track.
 */
using UnityEngine;
using Xunit;

public class ApplicationFlowTests {

	[Fact]
	public void StartsInTheFrontEndAndSwitchesStatesSendingResetToTheNewOne() {

		Scene scene = TestScene.Load( RuntimePlatform.LinuxPlayer );
		scene.Start();
		GameObject frontEnd = scene.frontEnd.gameObject;
		// The music manager sits on the game state's object, so whether that object is active
		// shows whether the game state is.
		GameObject game = scene.musicManager.gameObject;
		Assert.True( frontEnd.activeSelf );
		Assert.False( game.activeSelf );

		scene.applicationFlow.stateID = ApplicationFlow.StateID.Game;
		Assert.False( frontEnd.activeSelf );
		Assert.True( game.activeSelf );
		Assert.Equal( "Track1", scene.audioSource.clip.name );

		// Restarting the state sends Reset again: the next game's track.
		scene.applicationFlow.Reset();
		Assert.True( game.activeSelf );
		Assert.Equal( "Track2", scene.audioSource.clip.name );
	}
}
