// Stand-in for Unity's engine: UnityEngine.Debug, whose log is a line on standard output.
namespace UnityEngine {

	public static class Debug {

		public static void Log( object message ) {
			Console.WriteLine( message );
		}
	}
}
