// Stand-in for Unity's engine: UnityEngine.Mathf.
namespace UnityEngine {

	public static class Mathf {

		public const float PI = (float) Math.PI;

		public static float Sin( float f ) {
			return (float) Math.Sin( f );
		}

		public static float Cos( float f ) {
			return (float) Math.Cos( f );
		}

		public static float Clamp01( float value ) {
			return Math.Clamp( value, 0.0f, 1.0f );
		}

		public static float Lerp( float a, float b, float t ) {
			return a + ( b - a ) * Clamp01( t );
		}
	}
}
