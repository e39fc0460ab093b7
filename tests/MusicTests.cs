/*
 * Checks how the music manager picks a track for each game. The two tracks alternate, and each
 * resumes from the start of the segment it had reached. A track played past its end starts again,
 * and SoundOnly plays nothing.
 */
using UnityEngine;
using Xunit;

public class MusicTests {

	/// <summary>
	/// Leaving and re-entering the game state starts a new game; the asserts check the track and
	/// start time it chose.
	/// </summary>
	static void NextGame( Scene scene, string clip, float startTime ) {

		scene.applicationFlow.stateID = ApplicationFlow.StateID.FrontEnd;
		scene.applicationFlow.stateID = ApplicationFlow.StateID.Game;
		Assert.True( scene.audioSource.isPlaying );
		Assert.Equal( clip, scene.audioSource.clip.name );
		Assert.Equal( startTime, scene.audioSource.time );
	}

	[Fact]
	public void EachGamePlaysTheNextTrackFromTheStartOfTheSegmentItHadReached() {

		Scene scene = TestScene.Load( RuntimePlatform.LinuxPlayer );
		scene.Start();
		NextGame( scene, "Track1", 0.0f );
		// Thirty-five seconds into Track1 puts it in the segment that begins at 30 seconds, and
		// Track1 resumes from there two games later.
		scene.Frame( 35.0f );
		NextGame( scene, "Track2", 0.0f );
		NextGame( scene, "Track1", 30.0f );

		// Played past its end, a track starts again at the beginning.
		scene.Frame( 70.0f );
		// Track2 still starts at 0, since no time passed in its last game.
		NextGame( scene, "Track2", 0.0f );
		NextGame( scene, "Track1", 0.0f );
	}

	[Fact]
	public void SoundOnlyPlaysNoMusic() {

		Scene scene = TestScene.Load( RuntimePlatform.LinuxPlayer );
		scene.settingsManager.soundSetting = SettingsManager.SoundSetting.SoundOnly;
		scene.Start();
		scene.applicationFlow.stateID = ApplicationFlow.StateID.Game;
		Assert.False( scene.audioSource.isPlaying );
	}
}
