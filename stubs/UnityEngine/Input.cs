// Stand-in for Unity's engine: UnityEngine.Input. The host sets clicked on a frame that it clicks.
namespace UnityEngine {

	public static class Input {

		public static bool clicked;

		public static bool GetMouseButtonDown( int button ) {
			return button == 0 && clicked;
		}
	}
}
