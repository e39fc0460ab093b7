// Stand-in for Unity's engine: UnityEngine.Texture, a blank image.
namespace UnityEngine {

	public class Texture : Object {
	}
}
