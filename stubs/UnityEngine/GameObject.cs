// Stand-in for Unity's engine: UnityEngine.GameObject. Every object made is in the scene until it is destroyed.
using System.Reflection;

namespace UnityEngine {

	public class GameObject : Object {

		internal static List<GameObject> scene = new List<GameObject>();

		List<Component> _components = new List<Component>();

		public Transform transform { get; }

		public bool activeSelf { get; private set; } = true;

		public GameObject( string name ) : this( name, true ) {
		}

		internal GameObject( string name, bool inScene ) {
			this.name = name;
			transform = AddComponent<Transform>();
			if( inScene ) {
				scene.Add( this );
			}
		}

		public static GameObject Find( string name ) {
			return scene.Find( gameObject => gameObject.activeSelf && gameObject.name == name );
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			_components.Add( component );
			return component;
		}

		public T GetComponent<T>() {
			return _components.OfType<T>().FirstOrDefault();
		}

		public void SetActive( bool value ) {
			activeSelf = value;
		}

		// Calls the method of that name, public or not, on each component that has one.
		public void SendMessage( string methodName, object value, SendMessageOptions options ) {
			foreach( Component component in _components.ToArray() ) {
				MethodInfo method = component.GetType().GetMethod( methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic );
				if( method != null ) {
					method.Invoke( component, method.GetParameters().Length == 0 ? null : new object[] { value } );
				}
			}
		}
	}
}
