/*
 * Checks that SettingsManager writes the sound setting and sign-in choice to settings.xml in the
 * data folder, and that a new SettingsSingleton reads them back. It also checks that a missing
 * file or a missing sign-in attribute leaves the game trying to sign in.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class SettingsTests {

	[Fact]
	public void TheSoundSettingAndSignInChoiceAreReadBackAtTheNextStart() {

		Scene scene = TestScene.Load( RuntimePlatform.LinuxPlayer );
		scene.Start();
		scene.settingsManager.soundSetting = SettingsManager.SoundSetting.Off;
		scene.settingsManager.attemptSignIn = false;

		// Setting the properties is enough to write the file; there is no separate save.
		Assert.True( File.Exists( Application.persistentDataPath + "/settings.xml" ) );
		SettingsSingleton settings = new SettingsSingleton();
		Assert.Equal( SettingsManager.SoundSetting.Off, settings.soundSetting );
		Assert.False( settings.attemptSignIn );
	}

	[Fact]
	public void WithNoFileOrNoSignInAttributeTheGameSignsIn() {

		// Each load gives a new, empty data folder, so there is no settings file yet.
		TestScene.Load( RuntimePlatform.LinuxPlayer );
		Assert.True( new SettingsSingleton().attemptSignIn );

		// Only the Sound attribute is written, so sign-in falls back to true.
		File.WriteAllText( Application.persistentDataPath + "/settings.xml", "<Settings Sound=\"SoundOnly\" />" );
		SettingsSingleton settings = new SettingsSingleton();
		Assert.Equal( SettingsManager.SoundSetting.SoundOnly, settings.soundSetting );
		Assert.True( settings.attemptSignIn );
	}
}
