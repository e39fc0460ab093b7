// Stand-in for Unity's engine: UnityEngine.Application, whose platform and data folder the host sets.
namespace UnityEngine {

	public static class Application {

		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;

		// A folder that lasts from one run to the next, as on a device.
		public static string persistentDataPath = Directory.CreateDirectory( Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.LocalApplicationData ), "Game" ) ).FullName;
	}
}
