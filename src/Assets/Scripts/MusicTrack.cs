/*
 * Inspector data for one music track: its clip and its segment start times.
 */
using UnityEngine;

public class MusicTrack : MonoBehaviour {
		
	public AudioClip audioClip;

	public float[] startTimes;
}
