// Stand-in for Unity's Social API (Game Center on iPhone), as an in-memory local platform.
using UnityEngine.SocialPlatforms;

namespace UnityEngine {

	public static class Social {

		public static LocalUser localUser = new LocalUser();

		// The player's best score for each leaderboard, and each achievement's progress.
		public static readonly Dictionary<string, long> scores = new Dictionary<string, long>();
		public static readonly Dictionary<string, double> achievements = new Dictionary<string, double>();

		public static void ReportScore( long score, string board, Action<bool> callback ) {
			if( !scores.ContainsKey( board ) || scores[ board ] < score ) {
				scores[ board ] = score;
			}
			callback( true );
		}

		public static void ReportProgress( string achievementID, double progress, Action<bool> callback ) {
			achievements[ achievementID ] = progress;
			callback( true );
		}

		public static void ShowLeaderboardUI() {
			Debug.Log( "Leaderboards: " + string.Join( ", ", scores ) );
		}

		public static void ShowAchievementsUI() {
			Debug.Log( "Achievements: " + string.Join( ", ", achievements ) );
		}

		public static ILeaderboard CreateLeaderboard() {
			return new Leaderboard();
		}
	}
}
