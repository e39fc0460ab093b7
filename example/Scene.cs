/*
 * Builds a fixed scene of named objects, sets the scripts' references to one another, and delivers
 * engine messages to them. Every object made through Make goes into one static list, so each new
 * Scene first destroys the previous scene's objects and clears that list. Send walks the list in
 * creation order: Settings receives each message first and Tweeter last. Start sends OnEnable and
 * then Start, and each Frame sets the frame time and click before sending Update and then OnGUI.
 */
using System.Collections.Generic;
using UnityEngine;

// The objects a scene of the game holds, as the scripts look them up, and the messages that the engine sends them.
public class Scene {

	public SettingsManager settingsManager;
	public SocialManager socialManager;
	public UniRate uniRate;
	public ApplicationFlow applicationFlow;
	public FrontEnd frontEnd;
	public FEVessel vessel;
	public MusicManager musicManager;
	public AudioSource audioSource;
	public ThemeManager themeManager;
	public Theme[] themes;
	public Tweeter tweeter;

	/// <summary>
	/// This list is shared by every Scene instance, so objects outlive the Scene that made them
	/// until the next constructor removes them.
	/// </summary>
	static List<GameObject> _gameObjects = new List<GameObject>();

	public Scene( RuntimePlatform platform ) {

		// Destroying the old objects takes them out of the engine's scene, so FindObjectOfType no
		// longer returns components from a previous run.
		foreach( GameObject gameObject in _gameObjects ) {
			Object.Destroy( gameObject );
		}
		_gameObjects.Clear();

		// These are set before any component is added or started, so scripts that read the
		// platform or the screen size see the chosen values.
		Application.platform = platform;
		Screen.width = 2048;
		Screen.height = 1536;

		settingsManager = Make( "Settings" ).AddComponent<SettingsManager>();

		GameObject social = Make( "Social" );
		socialManager = social.AddComponent<SocialManager>();
		socialManager.settingsManager = settingsManager;
		uniRate = social.AddComponent<UniRate>();

		applicationFlow = Make( "ApplicationFlow" ).AddComponent<ApplicationFlow>();

		GameObject frontEndObject = Make( "FrontEnd" );
		frontEnd = frontEndObject.AddComponent<FrontEnd>();
		vessel = frontEndObject.AddComponent<FEVessel>();
		vessel.vesselTexture = new Texture();
		vessel.vesselGravity = 3.0f;
		vessel.vesselScaleDuration = 1.0f;
		vessel.fullSizeDropTIme = 1.0f;
		frontEnd.vessel = vessel;
		frontEnd.applicationFlow = applicationFlow;

		GameObject game = Make( "Game" );
		musicManager = game.AddComponent<MusicManager>();
		// The AudioSource shares the Game object with MusicManager, which finds it through
		// GetComponent when a game begins.
		audioSource = game.AddComponent<AudioSource>();
		musicManager.settingsManager = settingsManager;
		// Each track gets its own object, so tracks are also in the list and receive every
		// message.
		musicManager.tracks = new MusicTrack[] { MakeTrack( "Track1" ), MakeTrack( "Track2" ) };

		GameObject themesObject = Make( "Themes" );
		themeManager = themesObject.AddComponent<ThemeManager>();
		themes = new Theme[] { MakeTheme( "Classic", themesObject, 0.0f ), MakeTheme( "Night", themesObject, 0.5f ) };
		themeManager.gameCamera = Make( "GameCamera" ).AddComponent<Camera>();
		themeManager.frontEndCamera = Make( "FrontEndCamera" ).AddComponent<Camera>();
		themeManager.playerGameObject = Make( "Player" );
		themeManager.playerGameObject.AddComponent<MeshRenderer>();
		themeManager.trackSectionFactory = Make( "TrackSectionFactory" ).AddComponent<TrackSectionFactory>();
		themeManager.hud = Make( "HUD" ).AddComponent<HUD>();
		themeManager.screenFadeMeshRenderer = Make( "ScreenFade" ).AddComponent<MeshRenderer>();
		themeManager.scoreTextMesh = Make( "Score" ).AddComponent<TextMesh>();
		themeManager.scoreFETextMesh = Make( "ScoreFE" ).AddComponent<TextMesh>();
		themeManager.newHighScoreTextMesh = Make( "NewHighScore" ).AddComponent<TextMesh>();

		tweeter = Make( "Tweeter" ).AddComponent<Tweeter>();
		tweeter.consumerKey = "consumer-key";
		tweeter.consumerSecret = "consumer-secret";
	}

	GameObject Make( string name ) {

		GameObject gameObject = new GameObject( name );
		_gameObjects.Add( gameObject );
		return gameObject;
	}

	MusicTrack MakeTrack( string name ) {

		MusicTrack track = Make( name ).AddComponent<MusicTrack>();
		track.audioClip = new AudioClip();
		track.audioClip.name = name;
		track.audioClip.length = 90.0f;
		track.startTimes = new float[] { 0.0f, 30.0f, 60.0f };
		return track;
	}

	/// <summary>
	/// The shade becomes the red component of every colour and is added to textureVScale. Classic,
	/// with shade 0, gets a scale of 1.0, and Night, with shade 0.5, gets 1.5.
	/// </summary>
	Theme MakeTheme( string name, GameObject parent, float shade ) {

		GameObject themeObject = Make( name );
		// Parenting only links the transforms; the theme object still receives messages through
		// its own entry in the list.
		themeObject.transform.parent = parent.transform;
		Theme theme = themeObject.AddComponent<Theme>();
		theme.displayName = name;
		theme.trackMaterial = new Material();
		theme.backgroundColour = new Color( shade, 0.1f, 0.2f );
		theme.vesselColourA = new Color( shade, 0.3f, 0.4f );
		theme.vesselColourB = new Color( shade, 0.5f, 0.6f );
		theme.textColour = new Color( shade, 0.7f, 0.8f );
		theme.markerColour = new Color( shade, 0.9f, 1.0f );
		theme.textureVScale = 1.0f + shade;
		return theme;
	}

	// Sends a message to each active object, as the engine does.
	public void Send( string message ) {

		// A snapshot of the list is walked in creation order. Inactive objects are skipped, and
		// DontRequireReceiver lets objects without a matching method pass without error.
		foreach( GameObject gameObject in _gameObjects.ToArray() ) {
			if( gameObject.activeSelf ) {
				gameObject.SendMessage( message, null, SendMessageOptions.DontRequireReceiver );
			}
		}
	}

	public void Start() {

		// OnEnable goes first so that MusicManager has built its shared track holder before any
		// Reset or Update uses it.
		Send( "OnEnable" );
		Send( "Start" );
	}

	// One frame of the engine, a click on it or not.
	public void Frame( float deltaTime, bool click = false ) {

		// Time and input are static, so every script sees this frame's values during both Update
		// and OnGUI.
		Time.deltaTime = deltaTime;
		Input.clicked = click;
		Send( "Update" );
		Send( "OnGUI" );
	}
}
