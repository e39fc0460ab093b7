// Stand-in for Unity's engine: UnityEngine.Transform, here only the parent and children.
using System.Collections;

namespace UnityEngine {

	public class Transform : Component, IEnumerable {

		Transform _parent;

		List<Transform> _children = new List<Transform>();

		public Transform parent {
			get { return _parent; }
			set {
				_parent?._children.Remove( this );
				_parent = value;
				_parent?._children.Add( this );
			}
		}

		public int childCount {
			get { return _children.Count; }
		}

		public IEnumerator GetEnumerator() {
			return _children.GetEnumerator();
		}
	}
}
