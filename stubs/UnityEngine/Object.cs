// Stand-in for Unity's engine: UnityEngine.Object, the base of what a scene holds.
namespace UnityEngine {

	public class Object {

		public string name;

		// Unity's objects test true while they exist, as in if( settingsManager ).
		public static implicit operator bool( Object exists ) {
			return !ReferenceEquals( exists, null );
		}

		public static T FindObjectOfType<T>() where T : Object {
			foreach( GameObject gameObject in GameObject.scene ) {
				T found = gameObject.activeSelf ? gameObject.GetComponent<T>() : null;
				if( found != null ) {
					return found;
				}
			}
			return null;
		}

		public static void Destroy( Object obj ) {
			GameObject.scene.Remove( obj as GameObject );
		}
	}
}
