/*
 * Checks that a tap in the front end drops the vessel, and that the game state begins only after
 * the vessel has fallen off screen.
 */
using UnityEngine;
using Xunit;

public class FrontEndTests {

	[Fact]
	public void ATapDropsTheVesselAndTheGameBeginsOnceItIsOffScreen() {

		Scene scene = TestScene.Load( RuntimePlatform.LinuxPlayer );
		scene.Start();
		// Half a second of idle frames at 60 per second must not start the drop.
		for( int frame = 0; frame < 30; frame ++ ) {
			scene.Frame( 1.0f / 60.0f );
		}
		Assert.False( scene.vessel.IsDropping() );

		// A frame with a click starts the drop.
		scene.Frame( 1.0f / 60.0f, true );
		Assert.True( scene.vessel.IsDropping() );
		// The state stays in the front end for the whole fall, and 600 frames, ten seconds, caps
		// the loop.
		for( int frame = 0; !scene.vessel.HasDroppedOffScreen(); frame ++ ) {
			Assert.Equal( ApplicationFlow.StateID.FrontEnd, scene.applicationFlow.stateID );
			Assert.True( frame < 600 );
			scene.Frame( 1.0f / 60.0f );
		}
		// The switch to the game comes on the frame after the vessel is off screen.
		scene.Frame( 1.0f / 60.0f );
		Assert.Equal( ApplicationFlow.StateID.Game, scene.applicationFlow.stateID );
	}
}
