// Stand-in for Unity's engine: UnityEngine.Color.
namespace UnityEngine {

	public struct Color {

		public float r, g, b, a;

		public Color( float r, float g, float b, float a = 1.0f ) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}
}
