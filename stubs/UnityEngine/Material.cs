// Stand-in for Unity's engine: UnityEngine.Material, here only its named colours.
namespace UnityEngine {

	public class Material : Object {

		Dictionary<string, Color> _colours = new Dictionary<string, Color>();

		public void SetColor( string propertyName, Color colour ) {
			_colours[ propertyName ] = colour;
		}

		/// <summary>
		/// A name that was never set throws here, which Unity does not do.
		/// </summary>
		public Color GetColor( string propertyName ) {
			return _colours[ propertyName ];
		}
	}
}
