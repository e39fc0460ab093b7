// Stand-in for Unity's Social API: a score of the local platform.
namespace UnityEngine.SocialPlatforms {

	public class Score : IScore {

		public long value { get; }

		public Score( long value ) {
			this.value = value;
		}
	}
}
