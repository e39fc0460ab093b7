// Stand-in for Unity's engine: UnityEngine.Camera, which renders nothing.
namespace UnityEngine {

	public class Camera : Component {

		public Color backgroundColor;
	}
}
