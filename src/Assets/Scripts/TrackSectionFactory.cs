/*
 * Holds colourB, which the theme tests expect to equal the theme's background colour.
 */
using UnityEngine;

public class TrackSectionFactory : MonoBehaviour {

	public Color colourB;
}
