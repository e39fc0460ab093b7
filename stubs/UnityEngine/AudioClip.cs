// Stand-in for Unity's engine: UnityEngine.AudioClip, a silent clip of a given length.
namespace UnityEngine {

	public class AudioClip : Object {

		public float length;
	}
}
