// Stand-in for Unity's engine: UnityEngine.RuntimePlatform.
namespace UnityEngine {

	public enum RuntimePlatform {
		LinuxPlayer,
		Android,
		IPhonePlayer
	}
}
