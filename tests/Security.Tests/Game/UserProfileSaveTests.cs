using System;
using System.IO;
using BELLENO.Core.Audio;
using I2.Loc;
using JALTETOR;
using JALTETOR.Save;
using Steamworks;
using UnityEngine;
using UnityEngine.Audio;
using Xunit;

namespace Security.Tests.Game
{
	/// <summary>
	/// The user profile and the account data are written with the project's serialiser to the
	/// platform's save storage (Steam Cloud on the stand-in) and read back at the next start, where
	/// the profile's settings are applied to what uses them.
	/// </summary>
	public class UserProfileSaveTests : IDisposable
	{
		private readonly string _cloudFolder = Path.Combine(Path.GetTempPath(), "SecurityCloud" + Guid.NewGuid().ToString("N"));

		public UserProfileSaveTests()
		{
			// Set before Platform.Create, so the save storage writes into this test's folder.
			SteamRemoteStorage.Folder = _cloudFolder;
			BELLENO.Core.Platform.Create();
		}

		public void Dispose()
		{
			BELLENO.Core.Platform.Terminate();
			// Cleared so later tests do not write into the deleted folder.
			SteamRemoteStorage.Folder = null;
			if (Directory.Exists(_cloudFolder)) Directory.Delete(_cloudFolder, true);
		}

		[Fact]
		public void AccountDataSavedToTheSaveStorageIsReadBack()
		{
			var saveSystem = new SaveSystem();
			saveSystem.GetSaveData().SetAccountUnlock(AccountUnlocks.UnlockType.MoreThan3Sandboxes);
			saveSystem.GetSaveData().CompletedLevels.Add("Level1");
			saveSystem.SaveAccountData();
			// Waits for the save before a new SaveSystem reads the storage.
			saveSystem.SaveAccountData_WaitForCompletion();

			// A new SaveSystem shares no state with the first, so whatever it reports came from
			// storage.
			var next = new SaveSystem();
			Assert.True(next.GetAccountUnlock(AccountUnlocks.UnlockType.MoreThan3Sandboxes));
			// Only the unlock that was set reads back as unlocked.
			Assert.False(next.GetAccountUnlock(AccountUnlocks.UnlockType.MoreThan6Sandboxes));
			Assert.Contains("Level1", next.GetSaveData().CompletedLevels);
		}

		[Fact]
		public void ProfileSavedToTheSaveStorageIsReadBackAndAppliedAtTheNextStart()
		{
			var mixer = new AudioMixer();
			var config = ScriptableObject.CreateInstance<AudioManagerConfig>();
			config.AudioBank = ScriptableObject.CreateInstance<AudioEventBank>();
			config.AudioBank.AudioEventLookup = new System.Collections.Generic.Dictionary<string, AudioEvent>();
			config.AudioListenerManagerConfig = new AudioListenerManagerConfig { InitialSize = new GameObject("Audio root").transform };
			config.DefaultMixerSnapshot = new AudioMixerSnapshot();
			config.AudioMixer = mixer;
			// The World with this config provides the AudioManager whose mixer ApplyPreferences
			// sets. It is destroyed in finally.
			var world = new BELLENO.Core.World(config);
			// Localisation state is static, so it is saved here and restored in finally.
			string previousLanguage = LocalizationManager.CurrentLanguage;
			var previousSources = LocalizationManager.Sources.ToArray();
			try
			{
				// With overrideNotFoundWithDefault false, a missing profile gives null. The
				// default call gives a profile with music at 1 and no display language.
				Assert.Null(new SaveSystem().LoadUserProfile(overrideNotFoundWithDefault: false));
				UserProfile profile = new SaveSystem().LoadUserProfile();
				Assert.Equal(1f, profile.OptionMusic);
				Assert.Null(profile.DisplayLanguage);
				profile.OptionMusic = 0.3f;
				profile.DisplayLanguage = "de_DE";
				profile.AudioLanguage = "de_DE";
				profile.DisplayMode = FullScreenMode.Windowed;
				profile.VideoPreferences.Option_VSync = false;
				profile.IsSandboxUnlocked = true;
				new SaveSystem().SaveUserProfile(profile);
				Assert.True(File.Exists(Path.Combine(_cloudFolder, SaveSystem.UserProfileFileName)));

				// The next start, as GameApp.InitialiseUserProfile and InitialisePreferences run it.
				UserProfile loaded = new SaveSystem().LoadUserProfile();
				Assert.NotSame(profile, loaded);
				Assert.True(loaded.IsSandboxUnlocked);
				// The same order as at start-up. Language sources are added before the display and
				// audio languages are chosen from them.
				UserSettingsStateData.ProfileLoadFinished(loaded);
				LanguageUtility.AddLanguageSources();
				LanguageUtility.SetDisplayLanguage(loaded.DisplayLanguage);
				LanguageUtility.SetAudioLanguage(loaded.AudioLanguage);
				loaded.ApplyPreferences();

				Assert.Equal("German", LocalizationManager.CurrentLanguage);
				// The lookup is expected to return the key itself.
				Assert.Equal("UI/Title", BELLENO.Core.Localisation.LocalisationManager.instance.GetLocalisedString("UI/Title"));
				Assert.Equal(AudioManager.AudioLanguageInternal.German, AudioManager.CurrentAudioLanguage);
				Assert.Equal(FullScreenMode.Windowed, Screen.fullScreenMode);
				Assert.Equal(0, QualitySettings.vSyncCount);
				Assert.True(mixer.GetFloat("MusicLevel", out float musicLevel));
				// Music volume is set in decibels: 20 * log10(0.3) ≈ -10.46 dB.
				Assert.Equal(20f * MathF.Log10(0.3f), musicLevel, 3);
				Assert.True(mixer.GetFloat("SFXLevel", out float sfxLevel));
				// SFX was left at full volume 1, and 20 * log10(1) = 0 dB.
				Assert.Equal(0f, sfxLevel, 3);
			}
			finally
			{
				world.GameSystems.Get<AudioManager>().Destroy();
				UserSettingsStateData.ProfileLoadFinished(null);
				LanguageUtility.SetAudioLanguage("en-GB");
				// Removes only the sources added during this test.
				LocalizationManager.Sources.RemoveAll(source => Array.IndexOf(previousSources, source) < 0);
				LocalizationManager.CurrentLanguage = previousLanguage;
				// Screen and quality settings are process-wide, so they are set back for other
				// tests.
				Screen.fullScreenMode = FullScreenMode.FullScreenWindow;
				QualitySettings.vSyncCount = 1;
			}
		}
	}
}
