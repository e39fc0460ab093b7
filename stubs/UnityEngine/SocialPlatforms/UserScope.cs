// Stand-in for Unity's Social API: the players a leaderboard covers.
namespace UnityEngine.SocialPlatforms {

	public enum UserScope {
		FriendsOnly
	}
}
