// Stand-in for Unity's engine: UnityEngine.TextMesh, which renders nothing.
namespace UnityEngine {

	public class TextMesh : Component {

		public Color color;
	}
}
