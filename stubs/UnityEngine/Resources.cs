// Stand-in for Unity's engine: UnityEngine.Resources. Missing art: each path loads a blank object with a MeshRenderer, kept out of the scene.
namespace UnityEngine {

	public static class Resources {

		static Dictionary<string, GameObject> _loaded = new Dictionary<string, GameObject>();

		/// <summary>
		/// Never null here; Unity gives null for a path with no asset.
		/// </summary>
		public static Object Load( string path ) {
			if( !_loaded.ContainsKey( path ) ) {
				GameObject gameObject = new GameObject( path, false );
				gameObject.AddComponent<MeshRenderer>();
				_loaded[ path ] = gameObject;
			}
			return _loaded[ path ];
		}
	}
}
