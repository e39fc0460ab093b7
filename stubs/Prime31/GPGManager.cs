// Stand-in for Prime31's Google Play Games plugin: the events that PlayGameServices raises.
public static class GPGManager {

	public static Action<string> authenticationSucceededEvent;
	public static Action<string> authenticationFailedEvent;
	public static Action licenseCheckFailedEvent;
	public static Action userSignedOutEvent;
	public static Action<List<GPGScore>> loadScoresSucceededEvent;
	public static Action<string, string> loadScoresFailedEvent;
}
