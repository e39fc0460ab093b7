// Stand-in for Unity's Social API: a leaderboard of the local platform, loaded from its kept scores.
namespace UnityEngine.SocialPlatforms {

	public class Leaderboard : ILeaderboard {

		public string id { get; set; }
		public TimeScope timeScope { get; set; }
		public UserScope userScope { get; set; }
		public bool loading { get; private set; } = true;
		public IScore localUserScore { get; private set; }

		public void LoadScores( Action<bool> callback ) {
			localUserScore = new Score( Social.scores.GetValueOrDefault( id ) );
			loading = false;
			callback( true );
		}
	}
}
