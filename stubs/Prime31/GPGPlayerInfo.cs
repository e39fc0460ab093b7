// Stand-in for Prime31's Google Play Games plugin: the signed-in player.
public class GPGPlayerInfo {

	public string playerId;
}
