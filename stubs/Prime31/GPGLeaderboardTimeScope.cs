// Stand-in for Prime31's Google Play Games plugin: the time a leaderboard covers.
public enum GPGLeaderboardTimeScope {
	AllTime
}
