// Stand-in for Prime31's plugins: Prime31.Utils, which logs an object's fields.
using System.Text.Json;

namespace Prime31 {

	public static class Utils {

		public static void logObject( object obj ) {
			UnityEngine.Debug.Log( JsonSerializer.Serialize( obj, new JsonSerializerOptions { IncludeFields = true } ) );
		}
	}
}
