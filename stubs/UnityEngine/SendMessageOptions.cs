// Stand-in for Unity's engine: UnityEngine.SendMessageOptions.
namespace UnityEngine {

	public enum SendMessageOptions {
		DontRequireReceiver
	}
}
