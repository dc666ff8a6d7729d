using System;
using System.IO;
using JALTETOR;
using Xunit;

namespace Security.Tests.Game
{
	/// <summary>
	/// The player's preferences are written to the persistent data folder and read back on the next
	/// start; the login details are written only inside their packed and obfuscated block.
	/// </summary>
	public class LocalPreferencesTests : IDisposable
	{
		/// <summary>
		/// Each test instance gets its own folder, so no preferences carry over between tests.
		/// </summary>
		private readonly string _folder = Path.Combine(Path.GetTempPath(), "SecurityPrefs" + Guid.NewGuid().ToString("N"));
		private readonly string _previous = Environment.GetEnvironmentVariable("SECURITY_DATA_PATH");

		public LocalPreferencesTests()
		{
			// This must be set before LoadOrCreateNew so the file is read and written under this
			// folder.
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
			preferences.GalmeVo.userName.SetValue("alice");
			preferences.GalmeVo.userToken.SetValue("user-token-1");
			preferences.GalmeVo.refreshToken.SetValue("refresh-token-1");
			preferences.SaveToFile();

			string written = File.ReadAllText(Path.Combine(_folder, "UserPreferences", "Preferences.json"));
			// The login values must not appear as plain text in the file, yet they still load back
			// equal below.
			Assert.DoesNotContain("token-1", written);
			Assert.DoesNotContain("alice", written);

			LocalPreferences loaded = LocalPreferences.LoadOrCreateNew();
			// A different instance shows the values came from the file.
			Assert.NotSame(preferences, loaded);
			Assert.Equal(48, loaded.Video.FramerateLimit);
			Assert.Equal("token-1", loaded.GalmeVo.loginToken);
			Assert.Equal("alice", loaded.GalmeVo.userName.StringValue);
			Assert.Equal("user-token-1", loaded.GalmeVo.userToken.StringValue);
			Assert.Equal("refresh-token-1", loaded.GalmeVo.refreshToken.StringValue);
		}

		[Fact]
		public void AnOlderFileWithoutTheUnlockablesAndLoginSectionsIsLoaded()
		{
			Directory.CreateDirectory(Path.Combine(_folder, "UserPreferences"));
			// The file has only the video section. The missing sections load without error and the
			// rest is still read.
			File.WriteAllText(Path.Combine(_folder, "UserPreferences", "Preferences.json"), "{\"_videoPreferences\":{\"_framerateLimit\":30}}");
			Assert.Equal(30, LocalPreferences.LoadOrCreateNew().Video.FramerateLimit);
		}
	}
}
