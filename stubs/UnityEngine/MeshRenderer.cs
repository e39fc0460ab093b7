// Stand-in for Unity's engine: UnityEngine.MeshRenderer, which draws nothing. Its material is one blank material, made on first use.
namespace UnityEngine {

	public class MeshRenderer : Component {

		Material _material;

		public Material sharedMaterial {
			get { return _material ??= new Material(); }
		}

		public Material material {
			get { return sharedMaterial; }
		}
	}
}
