/*
 * Plays music for each game. A static MusicSingleton is made once, from the first enabled
 * manager's tracks, and outlives later scenes. Reset picks the clip and its start time, playing
 * only under MusicAndSound, and Update counts the time played.
 */
using UnityEngine;

public class MusicManager : MonoBehaviour {

	public MusicTrack[] tracks;

	public SettingsManager settingsManager;

	static MusicSingleton _singleton;

	void OnEnable() {

		if( _singleton == null ) {
			_singleton = new MusicSingleton( tracks );
		}
	}

	// Sent when a game begins.
	void Reset() {

		_singleton.OnNewGameLoop();

		if( settingsManager.soundSetting == SettingsManager.SoundSetting.MusicAndSound ) {
			AudioSource audioSource = GetComponent<AudioSource>();
			audioSource.clip = _singleton.GetAudioClip();
			audioSource.time = _singleton.GetAudioClipStartTime();
			audioSource.Play();
		}
	}

	void Update() {

		if( GetComponent<AudioSource>().isPlaying ) {
			_singleton.AddTrackPlayedTime( Time.deltaTime );
		}
	}
}
