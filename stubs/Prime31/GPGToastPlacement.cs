// Stand-in for Prime31's Google Play Games plugin: where achievement toasts show.
public enum GPGToastPlacement {
	TOP
}
