/*
 * Holds the sound and automatic sign-in settings and stores them in settings.xml under the
 * persistent data path. The constructor reads the file if it exists. Each property setter rewrites
 * the whole file with both current values.
 */
using UnityEngine;
using System.Xml;
using System.IO;

public class SettingsSingleton {
	
	SettingsManager.SoundSetting _soundSetting;

	/// <summary>
	/// Defaults to true. The sound setting defaults to the enum's first value, MusicAndSound.
	/// </summary>
	bool _attemptSignIn = true;

	public SettingsSingleton() {

		_attemptSignIn = true;
		ReadSettings();
	}

	public SettingsManager.SoundSetting soundSetting {
		
		get {
			return _soundSetting;
		}
		set {
			_soundSetting = value;
			WriteSettings();
		}
	}

	public bool attemptSignIn {

		get { return _attemptSignIn; }
		set {
			_attemptSignIn = value;
			WriteSettings();
		}
	}

	/// <summary>
	/// Writes both attributes, so changing one setting also stores the current value of the other.
	/// </summary>
	void WriteSettings() {

		string filePath = GetSettingsFilePath();

		using( XmlWriter writer = XmlWriter.Create( filePath ) ) {
			
			writer.WriteStartDocument();
			
			writer.WriteStartElement( "Settings" );
			writer.WriteAttributeString( "Sound", _soundSetting.ToString() );
			writer.WriteAttributeString( "SignIn", ( _attemptSignIn ) ? "1" : "0" );
			
			writer.WriteEndElement();
			
			writer.WriteEndDocument();
		}
	}
	
	void ReadSettings() {

		string filePath = GetSettingsFilePath();
		// Without a file, the defaults set before this call remain.
		if( !File.Exists( filePath ) ) {
			return;
		}
		
		
		using( XmlReader reader = XmlReader.Create( filePath ) ) {
			while( reader.Read() ) {
				
				if( reader.IsStartElement() ) {
					
					string soundsetting = reader.GetAttribute( "Sound" );
					if( soundsetting != null ) {
						// Enum.Parse throws ArgumentException for a name that is not a
						// SoundSetting member.
						_soundSetting = (SettingsManager.SoundSetting) System.Enum.Parse(typeof(SettingsManager.SoundSetting), soundsetting );
					}
					string signIn = reader.GetAttribute( "SignIn" );
					if( signIn != null ) {
						_attemptSignIn = ( signIn == "1" );
					}
					else {
						// An element without a SignIn attribute turns automatic sign-in back on.
						_attemptSignIn = true;
					}
				}
			}
		}

	}

	string GetSettingsFilePath() {
		return Application.persistentDataPath + "/settings.xml";
	}
}
