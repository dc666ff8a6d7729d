using System;
using System.IO;
using JALTETOR;
using Xunit;

namespace Security.Tests.Game
{
	/// <summary>
	/// The settings-menu preferences (Preferences.json) keep the key-binding overrides: written by
	/// their serialised members and, once read back, pending until they are set on the input actions.
	/// </summary>
	public class PreferencesTests : IDisposable
	{
		/// <summary>
		/// A new folder per test instance, so no test reads another test's preferences file.
		/// </summary>
		private readonly string _folder = Path.Combine(Path.GetTempPath(), "SecurityPrefs" + Guid.NewGuid().ToString("N"));
		/// <summary>
		/// Kept so Dispose can put the variable back for other tests in the same process.
		/// </summary>
		private readonly string _previous = Environment.GetEnvironmentVariable("SECURITY_DATA_PATH");

		public PreferencesTests()
		{
			Environment.SetEnvironmentVariable("SECURITY_DATA_PATH", _folder);
			Directory.CreateDirectory(_folder);
			// Once a platform exists, the preferences live in its local storage instead.
			File.Delete(Preferences.PreferencesFilePath.GetDebugName());
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("SECURITY_DATA_PATH", _previous);
			File.Delete(Preferences.PreferencesFilePath.GetDebugName());
			if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
		}

		[Fact]
		public void SavedBindingOverridesAreLoadedBackAndAppliedOnce()
		{
			const string bindings = "{\"bindings\":[{\"action\":\"UI/Submit\",\"path\":\"<Keyboard>/enter\"}]}";
			Preferences preferences = Preferences.LoadOrCreateNew(Preferences.LanguagePreferences.Language.French);
			// A fresh preferences object has no pending bindings.
			Assert.False(preferences.Control.IsDirty());
			preferences.Control.SetBindingsOverrides(bindings);
			preferences.Control.ZoomSensitivity = 2f;
			preferences.SaveToFile();

			Assert.Contains("UI/Submit", File.ReadAllText(Preferences.PreferencesFilePath.GetDebugName()));
			// Passing null shows that French came from the file, not from the argument.
			Preferences loaded = Preferences.LoadOrCreateNew(null);
			// A second load builds a new object from the file rather than handing back the first
			// one.
			Assert.NotSame(preferences, loaded);
			Assert.Equal(2f, loaded.Control.ZoomSensitivity);
			Assert.Equal(Preferences.LanguagePreferences.Language.French, loaded.Language.SelectedLanguage);
			// Overrides read back from the file stay pending until they are set on the input
			// actions.
			Assert.True(loaded.Control.IsDirty());

			loaded.Control.ApplyBindings(new InputActions());
			// Applying them once clears the pending state.
			Assert.False(loaded.Control.IsDirty());
		}

		[Fact]
		public void NewPreferencesStartWithTheDeclaredAutoSaveFrequencies()
		{
			Preferences preferences = Preferences.LoadOrCreateNew(Preferences.LanguagePreferences.Language.French);
			Assert.Equal(Preferences.GamePreferences.LevelAutoSaveFrequencyOption.Every6Months, preferences.Game.LevelAutoSaveFrequency);
			Assert.Equal(Preferences.GamePreferences.CareerAutoSaveFrequencyOption.ImportantChangesOnly, preferences.Game.CareerAutoSaveFrequency);
		}
	}
}
