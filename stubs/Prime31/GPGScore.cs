// Stand-in for Prime31's Google Play Games plugin: a player's score on a leaderboard.
public class GPGScore {

	public string playerId;
	public string leaderboardId;
	public long value;
}
