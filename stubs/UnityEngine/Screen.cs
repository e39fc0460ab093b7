// Stand-in for Unity's engine: UnityEngine.Screen, whose size the host sets.
namespace UnityEngine {

	public static class Screen {

		public static int width;
		public static int height;
	}
}
