// Stand-in for Unity's Social API: a leaderboard.
namespace UnityEngine.SocialPlatforms {

	public interface ILeaderboard {

		string id { get; set; }
		TimeScope timeScope { get; set; }
		UserScope userScope { get; set; }
		bool loading { get; }
		IScore localUserScore { get; }

		void LoadScores( Action<bool> callback );
	}
}
