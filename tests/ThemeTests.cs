/*
 * Checks that ThemeManager applies a theme to every themed object. This covers the track material
 * and texture scale, the background colour of the cameras, track factory and screen fade, and the
 * text colour of the text meshes, HUD and marker text. It also covers the marker colour and the
 * vessel's two colours. The first theme applies on start, and other themes are chosen by name or
 * by index.
 */
using UnityEngine;
using Xunit;

public class ThemeTests {

	/// <summary>
	/// Resources.Load gives the same object for a path each time, so this reads the colour the
	/// theme manager set on it.
	/// </summary>
	static Color MaterialColour( string resource, string propertyName ) {

		return ( (GameObject) Resources.Load( resource ) ).GetComponent<MeshRenderer>().sharedMaterial.GetColor( propertyName );
	}

	static void AssertApplied( ThemeManager themeManager, Theme theme ) {

		// Same rather than Equal: the current material must be the theme's own instance.
		Assert.Same( theme.trackMaterial, themeManager.getCurrentTrackMaterial() );
		Assert.Equal( theme.textureVScale, TrackSection.textureVScale );
		Assert.Equal( theme.backgroundColour, themeManager.gameCamera.backgroundColor );
		Assert.Equal( theme.backgroundColour, themeManager.frontEndCamera.backgroundColor );
		Assert.Equal( theme.backgroundColour, themeManager.trackSectionFactory.colourB );
		Assert.Equal( theme.backgroundColour, themeManager.screenFadeMeshRenderer.sharedMaterial.GetColor( "_MainColor" ) );
		Assert.Equal( theme.textColour, themeManager.scoreTextMesh.color );
		Assert.Equal( theme.textColour, themeManager.scoreFETextMesh.color );
		Assert.Equal( theme.textColour, themeManager.newHighScoreTextMesh.color );
		Assert.Equal( theme.textColour, themeManager.hud.elementColorA );
		Assert.Equal( theme.textColour, MaterialColour( "MarkerText", "_Color" ) );
		Assert.Equal( theme.markerColour, MaterialColour( "Marker", "_MainColor" ) );
		Material vesselMaterial = themeManager.playerGameObject.GetComponent<MeshRenderer>().material;
		Assert.Equal( theme.vesselColourA, vesselMaterial.GetColor( "_Colour" ) );
		Assert.Equal( theme.vesselColourB, vesselMaterial.GetColor( "_ColourB" ) );
	}

	[Fact]
	public void ClassicOnEnableThenAnotherChosenByNameAndByIndex() {

		Scene scene = TestScene.Load( RuntimePlatform.LinuxPlayer );
		scene.Start();
		// The scene holds two themes, and the first one is applied on start.
		Assert.Equal( 2, scene.themeManager.getThemeCount() );
		AssertApplied( scene.themeManager, scene.themes[ 0 ] );

		scene.themeManager.setCurrentTheme( "Night" );
		AssertApplied( scene.themeManager, scene.themes[ 1 ] );

		// Going back to index 0 checks that switching reapplies every value.
		scene.themeManager.setCurrentThemeIndex( 0 );
		AssertApplied( scene.themeManager, scene.themes[ 0 ] );
	}
}
