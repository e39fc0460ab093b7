/*
 * Inspector data for one visual theme, which ThemeManager applies.
 */
using UnityEngine;

public class Theme : MonoBehaviour {
		
	public string displayName;

	public Material trackMaterial;
	public Color backgroundColour;
	public Color vesselColourA;
	public Color vesselColourB;
	public Color textColour;
	public Color markerColour;
	public float textureVScale;
}
