/*
 * A HUD component whose elementColorA the theme tests expect to equal the theme's text colour.
 */
using UnityEngine;

public class HUD : MonoBehaviour {

	public Color elementColorA;
}
