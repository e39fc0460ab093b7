/*
 * Applies visual themes that exist as child objects of this transform, each with a Theme
 * component. A theme's index is its child order. On enable it counts the children and
 * force-applies the child named "Classic". Applying a theme pushes its material and colours to the
 * track, cameras, text meshes, player, HUD and marker prefabs.
 */
using UnityEngine;

public class ThemeManager : MonoBehaviour {

	public Camera gameCamera;
	public Camera frontEndCamera;
	public GameObject playerGameObject;
	public TrackSectionFactory trackSectionFactory;
	public HUD hud;
	public MeshRenderer screenFadeMeshRenderer;
	public TextMesh scoreTextMesh;
	public TextMesh scoreFETextMesh;
	public TextMesh newHighScoreTextMesh;

	private int themeCount;
	private int currentThemeIndex;
	private Theme currentTheme;
	
	void OnEnable() {
		
		enumerateThemes();
		setCurrentTheme("Classic", true);
	}
	
	public int getThemeCount() {
		return themeCount;
	}
	
	/// <summary>
	/// Every child with a matching name is applied in turn, so the last duplicate wins. If no child
	/// matches, nothing changes.
	/// </summary>
	public void setCurrentTheme(string name, bool forceApply = false) {
		
		int index = 0;
		foreach( Transform child in transform ) {
			
			if( name == child.gameObject.name ) {
				setCurrentThemeIndex( index, forceApply );
			}
			index++;
		}
	}

	public void setCurrentThemeIndex(int index, bool forceApply = false) {
	
		// Skips the work when the index is already current, unless forceApply is set.
		if( index == currentThemeIndex
		    && !forceApply
		    ) {
			return;
		}
		
		// The counter doubles as the loop index and ends equal to index when found. For an index
		// past the last child, it ends at the child count and currentTheme stays as it was.
		currentThemeIndex = 0;
		
		foreach( Transform child in transform ) {
			if( currentThemeIndex == index ) {
				currentTheme = child.gameObject.GetComponent<Theme>();
				break;
			}
			
			currentThemeIndex ++;
		}

		applyCurrentTheme();
	}
	
	void enumerateThemes() {

		themeCount = transform.childCount;
	}
	
	
	public Material getCurrentTrackMaterial() {
		
		return currentTheme.trackMaterial;
	}
	
	void applyCurrentTheme() {
		
		// Track
		TrackSection.setTrackMaterial( currentTheme.trackMaterial );
		TrackSection.textureVScale = currentTheme.textureVScale;
		
		// Logo Text
		scoreTextMesh.color = currentTheme.textColour;
		scoreFETextMesh.color = currentTheme.textColour;
		newHighScoreTextMesh.color = currentTheme.textColour;
		
		// Background
		Color backgroundcolour = currentTheme.backgroundColour;
		gameCamera.backgroundColor = backgroundcolour;
		frontEndCamera.backgroundColor = backgroundcolour;
		trackSectionFactory.colourB = backgroundcolour;
		// Changing sharedMaterial affects every renderer that uses that material.
		screenFadeMeshRenderer.sharedMaterial.SetColor( "_MainColor", backgroundcolour );


		// Vessel
		MeshRenderer playerMeshRenderer = playerGameObject.GetComponent<MeshRenderer>();
		// Unity's .material gives this renderer its own material copy, so only the player's
		// colours change.
		Material mat = playerMeshRenderer.material;
		mat.SetColor("_Colour", currentTheme.vesselColourA);
		mat.SetColor("_ColourB",currentTheme.vesselColourB);


		// HUD markers
		hud.elementColorA = currentTheme.textColour;
		
		// Marker Texts.
		GameObject markerTextGameObject = (GameObject) Resources.Load("MarkerText");
		MeshRenderer markerMeshRenderer = markerTextGameObject.GetComponent<MeshRenderer>();
		markerMeshRenderer.sharedMaterial.SetColor("_Color", currentTheme.textColour);
		
		// Markers.
		GameObject markerGameObject = (GameObject) Resources.Load("Marker");
		MeshRenderer mr = markerGameObject.GetComponent<MeshRenderer>();
		mr.sharedMaterial.SetColor("_MainColor", currentTheme.markerColour);
	}
}
