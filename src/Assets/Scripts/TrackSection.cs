/*
 * Stores track material and texture scale statically, shared by all sections.
 */
using UnityEngine;

public class TrackSection : MonoBehaviour {

	public static float textureVScale;

	static Material _trackMaterial;

	public static void setTrackMaterial( Material material ) {
		_trackMaterial = material;
	}
}
