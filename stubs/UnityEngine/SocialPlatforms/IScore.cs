// Stand-in for Unity's Social API: a score on a leaderboard.
namespace UnityEngine.SocialPlatforms {

	public interface IScore {

		long value { get; }
	}
}
