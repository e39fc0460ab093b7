// Stand-in for Unity's engine: UnityEngine.AudioSource, which plays nothing.
namespace UnityEngine {

	public class AudioSource : Component {

		public AudioClip clip;

		public float time;

		public bool isPlaying { get; private set; }

		public void Play() {
			isPlaying = true;
		}
	}
}
