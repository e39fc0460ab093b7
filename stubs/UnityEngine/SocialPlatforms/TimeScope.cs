// Stand-in for Unity's Social API: the time a leaderboard covers.
namespace UnityEngine.SocialPlatforms {

	public enum TimeScope {
		AllTime
	}
}
