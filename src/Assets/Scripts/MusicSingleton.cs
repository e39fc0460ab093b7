/*
 * Rotates through a fixed list of music tracks, advancing one track per game loop except on the
 * first. It keeps an accumulated played time and a current segment for every track.
 * GetAudioClipStartTime turns that time into the start time of the segment it falls in, so a track
 * resumes near where it stopped. Once the time runs past the clip, the track starts again from 0.
 */
using UnityEngine;

public class MusicSingleton {

	MusicTrack[] _tracks;

	/// <summary>
	/// For each track, the index into its startTimes that was last returned.
	/// </summary>
	int[] _segmentIndices;

	/// <summary>
	/// Played time per track, in the units of the delta passed to AddTrackPlayedTime and compared
	/// against audioClip.length.
	/// </summary>
	float[] _trackTimes;

	float _trackTimeAccrued;
		
	int _trackIndex;

	bool _firstTime;

	public MusicSingleton( MusicTrack[] tracks ) {

		_tracks = tracks;
		_segmentIndices = new int[tracks.Length];
		_trackTimes = new float[tracks.Length];
		_firstTime = true;
		_trackIndex = 0;
	}

	public void OnNewGameLoop() {

		// The first call keeps track 0, so the first game loop plays the first track.
		if( _firstTime ) {
			_firstTime = false;
			return;
		}
		IncrementTrack();
	}

	private void IncrementTrack() {

		_trackIndex++;
		if( _trackIndex >= _tracks.Length ) {
			_trackIndex = 0;
		}
	}

	public void AddTrackPlayedTime( float delta ) {
		
		_trackTimes[_trackIndex] += delta;
	}

	public AudioClip GetAudioClip() {

		return _tracks[_trackIndex].audioClip;
	}

	/// <summary>
	/// Example: with startTimes {0, 30, 60} and a played time of 45, the loop stops at index 2
	/// because 60 &gt; 45. That gives startindex 1 and a returned time of 30. Because the segment
	/// changed, the played time also snaps to 30.
	/// </summary>
	public float GetAudioClipStartTime() {

		float[] tracktimes = _tracks[_trackIndex].startTimes;

		float tracktime = _trackTimes[_trackIndex];
		// Once the played time passes the clip length, both the segment and the time reset to the
		// start.
		if( tracktime > _tracks[_trackIndex].audioClip.length ) {
			_segmentIndices[_trackIndex] = 0;
			_trackTimes[_trackIndex] = 0.0f;
			return 0.0f;	// Bail out if music track time is over the track time
		}
		
		int newstartindex = 0;
		for( ; newstartindex < tracktimes.Length; newstartindex ++) {
			if( tracktimes[newstartindex] > tracktime) {
				break;
			}
		}


		// A time beyond every entry picks the last one. startTimes must have at least one entry,
		// or the indexing below throws.
		int startindex = ( newstartindex > 0 ) ? ( newstartindex - 1) : 0;
		
		float starttime = _tracks[_trackIndex].startTimes[startindex];

		if( startindex != _segmentIndices[_trackIndex] ) {
			_segmentIndices[_trackIndex] = startindex;
			_trackTimes[_trackIndex] = starttime;
		}

		return starttime;
	}
}
