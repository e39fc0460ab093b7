// Stand-in for Unity's engine: UnityEngine.GUI, which draws nothing, as there is no renderer.
namespace UnityEngine {

	public static class GUI {

		public static Color color = new Color( 1.0f, 1.0f, 1.0f );

		public static void DrawTexture( Rect position, Texture image ) {
		}
	}
}
