// Stand-in for the UniRate plugin: the stores the rating prompt can send the player to.
public enum UniRateMarketType {
	AppStore,
	GooglePlay
}
