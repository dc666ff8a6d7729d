using System;
using System.IO;
using JALTETOR;
using Xunit;

namespace Security.Tests.Game
{
	/// <summary>
	/// The player's preferences are written to the persistent data folder and read back on the next
	/// start; the login token is written only inside its packed and obfuscated block.
	/// </summary>
	public class LocalPreferencesTests : IDisposable
	{
		private readonly string _folder = Path.Combine(Path.GetTempPath(), "SecurityPrefs" + Guid.NewGuid().ToString("N"));
		private readonly string _previous = Environment.GetEnvironmentVariable("SECURITY_DATA_PATH");

		public LocalPreferencesTests()
		{
			Environment.SetEnvironmentVariable("SECURITY_DATA_PATH", _folder);
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("SECURITY_DATA_PATH", _previous);
			if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
		}

		[Fact]
		public void SavedPreferencesAreLoadedBack()
		{
			LocalPreferences preferences = LocalPreferences.LoadOrCreateNew();
			preferences.Video.FramerateLimit = 48;
			preferences.GalmeVo.loginToken = "token-1";
			preferences.SaveToFile();

			string written = File.ReadAllText(Path.Combine(_folder, "UserPreferences", "Preferences.json"));
			Assert.DoesNotContain("token-1", written);

			LocalPreferences loaded = LocalPreferences.LoadOrCreateNew();
			Assert.NotSame(preferences, loaded);
			Assert.Equal(48, loaded.Video.FramerateLimit);
		}
	}
}
