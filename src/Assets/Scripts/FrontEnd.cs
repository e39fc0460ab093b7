/*
 * Runs the title screen. Each Update advances the page manager and the vessel, a click drops the
 * vessel, and once the vessel is off screen the flow switches to Game. _firstTime stays true until
 * a Reset message arrives.
 */
using UnityEngine;

public class FrontEnd : MonoBehaviour {

	public FEVessel vessel;
	public ApplicationFlow applicationFlow;

	FEPageManager _pageManager;

	bool _firstTime = true;

	void Start() {

		_pageManager = new FEPageManager( 1 );
		_pageManager.AddPage( 0, new FETitlePage() );
		_pageManager.GotoPage( 0 );
	}

	// Sent when the front end comes back after a game.
	void Reset() {

		_firstTime = false;
	}

	void Update() {

		_pageManager.OnUpdate();
		vessel.OnUpdate();

		if( Input.GetMouseButtonDown( 0 ) ) {
			vessel.Drop( _firstTime );
		}

		if( vessel.HasDroppedOffScreen() ) {
			applicationFlow.stateID = ApplicationFlow.StateID.Game;
		}
	}

	void OnGUI() {

		_pageManager.OnPostRender();
		vessel.OnDraw( _firstTime );
	}

	public static void DrawElement( Rect rect, Texture texture, float alpha ) {

		// Tints white at the given alpha, which fades the texture; GUI.color stays set for
		// whatever is drawn next.
		GUI.color = new Color( 1.0f, 1.0f, 1.0f, alpha );
		GUI.DrawTexture( rect, texture );
	}
}
