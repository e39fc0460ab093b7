// Stand-in for the UniRate plugin: the rating prompt, here only the store it sends the player to.
using UnityEngine;

public class UniRate : MonoBehaviour {

	public UniRateMarketType marketType;
}
