// Stand-in for Prime31's Twitter plugin: the events that TwitterAndroid raises.
public static class TwitterManager {

	public static Action<string> loginSucceededEvent;
	public static Action<string> loginFailedEvent;
}
