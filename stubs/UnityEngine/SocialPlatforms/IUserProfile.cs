// Stand-in for Unity's Social API: a player's profile.
namespace UnityEngine.SocialPlatforms {

	public interface IUserProfile {
	}
}
