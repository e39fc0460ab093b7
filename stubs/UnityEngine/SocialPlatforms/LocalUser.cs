// Stand-in for Unity's Social API: the local player, signed in at once.
namespace UnityEngine.SocialPlatforms {

	public class LocalUser : IUserProfile {

		public bool authenticated { get; private set; }

		public void Authenticate( Action<bool> callback ) {
			authenticated = true;
			callback( true );
		}
	}
}
