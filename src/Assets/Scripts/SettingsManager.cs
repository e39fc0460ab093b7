/*
 * Scene component that exposes the sound and sign-in settings. Every instance shares one static
 * SettingsSingleton, which is created on first use. Creating it reads the settings file, and each
 * property access makes sure it exists first.
 */
using UnityEngine;

public class SettingsManager : MonoBehaviour {
		
	public enum SoundSetting {
		MusicAndSound,
		SoundOnly,
		Off,
		
		Count
	}

	public SoundSetting soundSetting {

		get {
			CreateSingletonIfNull();
			return _singleton.soundSetting;
		}
		set {
			CreateSingletonIfNull();
			_singleton.soundSetting = value;
		}
	}

	public bool attemptSignIn {

		get {
			CreateSingletonIfNull();
			return _singleton.attemptSignIn;
		}
		set {
			CreateSingletonIfNull();
			_singleton.attemptSignIn = value;
		}
	}

	/// <summary>
	/// Static, so the settings outlive this component and are shared by all SettingsManager
	/// instances.
	/// </summary>
	static SettingsSingleton _singleton;

	void OnEnable() {
		
		CreateSingletonIfNull();
	}

	void CreateSingletonIfNull() {

		if( _singleton == null ) {
			_singleton = new SettingsSingleton();
		}
	}
}
