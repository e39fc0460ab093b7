// Stand-in for Unity's engine: UnityEngine.Time. The host sets deltaTime each frame.
using System.Diagnostics;

namespace UnityEngine {

	public static class Time {

		public static float deltaTime;

		public static float realtimeSinceStartup {
			get { return (float) ( DateTime.Now - Process.GetCurrentProcess().StartTime ).TotalSeconds; }
		}
	}
}
