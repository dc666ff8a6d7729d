using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BELLENO.Core;
using Steamworks;
using Xunit;

namespace Security.Tests.SteamPlatform
{
	/// <summary>
	/// The Steam platform layer as the game joins it: Platform.Create, then the parts it hands out.
	/// One class, so the tests that share the one platform instance run one after another.
	/// </summary>
	public class SteamPlatformTests : IDisposable
	{
		/// <summary>
		/// A new cloud folder per test, deleted in Dispose.
		/// </summary>
		private readonly string _cloudFolder = Path.Combine(Path.GetTempPath(), "steam-cloud-test-" + Guid.NewGuid().ToString("N"));

		public SteamPlatformTests()
		{
			SteamRemoteStorage.Folder = _cloudFolder;
			// Each test gets a fresh platform, and Dispose terminates it.
			BELLENO.Core.Platform.Create();
		}

		public void Dispose()
		{
			BELLENO.Core.Platform.Terminate();
			if (Directory.Exists(_cloudFolder)) Directory.Delete(_cloudFolder, true);
		}

		private static PlatformBase<BELLENO.Core.Platform> Steam => BELLENO.Core.Platform.Instance;

		private class TestDLCConfig : IDLCConfig
		{
			/// <summary>
			/// The ID is the DLCName value cast to int.
			/// </summary>
			public int ID => (int)DLCName;
			public string DisplayName => DLCName.ToString();
			public DLCName DLCName { get; set; }
			public string ContainingFolder => DLCName.ToString();
			public string DLCId => DLCName.ToString();
			public SteamDLCConfig Steam { get; set; }
			/// <summary>
			/// Only the Steam config is used here. The other platforms' configs are default.
			/// </summary>
			public XboxDLCConfig Xbox => default;
			public PlaystationDLCConfig Playstation => default;
			public SwitchDLCConfig Switch => default;
		}

		[Fact]
		public void Platform_comes_up_on_steam_and_signs_in_the_local_user()
		{
			PlatformBase<BELLENO.Core.Platform> platform = Steam;
			// A second Create keeps the existing instance, as the Assert.Same below shows.
			BELLENO.Core.Platform.Create();

			Assert.IsType<BELLENO.Core.Platform>(platform);
			Assert.Same(platform, Steam);
			Assert.True(platform.UsingSteam);
			Assert.NotNull(platform.Storage);
			Assert.NotNull(platform.Achievements);
			Assert.NotNull(platform.RichPresence);

			bool loggedIn = false;
			// Subscribed before Login, so the event is not missed.
			platform.Account.OnUserLoggedIn += () => loggedIn = true;
			platform.Account.Login();

			OnlinePlayerID local = platform.Account.GetLocalPlayerID();
			Assert.True(loggedIn);
			Assert.Equal(SteamUser.GetSteamID().m_SteamID, local.ID);
			Assert.True(platform.Account.IsUserLoggedIn(local));
			Assert.True(platform.Account.GetPlayerInfo(local).IsLocalPlayer);
			Assert.Equal(SteamFriends.GetPersonaName(), platform.Account.GetPlayerInfo(local).DisplayName);

			// After Terminate the instance is null, and the reference kept earlier reports no
			// logged-on user.
			BELLENO.Core.Platform.Terminate();
			Assert.Null(Steam);
			Assert.False(platform.Account.IsLoggedOn());
		}

		[Fact]
		public void A_save_written_to_save_storage_is_listed_read_back_byte_for_byte_and_deleted()
		{
			// i * 7 wraps at 256. Because 7 is odd, the first 256 bytes take every byte value
			// once, e.g. i = 37 gives 259 → 3.
			byte[] save = Enumerable.Range(0, 600).Select(i => (byte)(i * 7)).ToArray();
			IPlatformDirectoryInfo root = Steam.Storage.GetSaveStorage().GetRootDirectory();
			IPlatformDirectoryInfo slots = root.CreateSubDirectory("Slots");
			using (StreamWriter writer = slots.GetFile("slot1.sav").CreateText())
			{
				// The bytes go straight to the base stream, so no text encoding alters them.
				writer.BaseStream.Write(save, 0, save.Length);
			}

			// The root lists only the subdirectory, because the file lies under Slots.
			Assert.Equal(new[] { "Slots" }, root.GetDirectories().Select(d => d.GetName()));
			Assert.Empty(root.GetFiles());
			IPlatformFileInfo listed = Assert.Single(slots.GetFiles("*.sav"));
			Assert.Equal("slot1.sav", listed.GetName());
			Assert.Equal(save.Length, listed.GetSize());
			Assert.Equal(save, listed.Load());

			listed.Delete();
			Assert.False(listed.Exists());
			Assert.Empty(slots.GetFiles());
			// Once its last file is deleted, the directory no longer exists.
			Assert.False(slots.Exists());
		}

		[Fact]
		public void Required_DLC_is_missing_until_the_user_owns_it_on_steam()
		{
			// Kept in a variable so finally clears ownership of the same app id.
			AppId_t spaceAppId = new AppId_t(90004);
			Steam.Initialise(new IDLCConfig[]
			{
				new TestDLCConfig { DLCName = DLCName.Space, Steam = new SteamDLCConfig { Enabled = true, Released = true, AppId = spaceAppId.m_AppId } },
				new TestDLCConfig { DLCName = DLCName.Ghost, Steam = new SteamDLCConfig { Enabled = true, Released = true, AppId = 90005 } },
			});
			// Base is in the required list but is not reported missing; only Space is.
			List<int> required = new List<int> { (int)DLCName.Base, (int)DLCName.Space };

			Assert.True(DLC.IsMissingRequiredDLC(required, Steam.InstalledDLCs, Steam.DLCConfigs, out List<DLCName> missing));
			Assert.Equal(new[] { DLCName.Space }, missing);
			Assert.False(Steam.HasDLCInstalled(DLCName.Space));

			// Ownership is set only inside try, and finally clears it so later tests see the DLC
			// as not owned.
			SteamApps.SetDlcOwnedForTest(spaceAppId, true);
			try
			{
				Assert.False(DLC.IsMissingRequiredDLC(required, Steam.InstalledDLCs, Steam.DLCConfigs, out missing));
				// When nothing is missing, the out list is null rather than empty.
				Assert.Null(missing);
				Assert.True(Steam.HasDLCInstalled(DLCName.Space));
				Assert.False(Steam.HasDLCInstalled(DLCName.Ghost));
			}
			finally
			{
				SteamApps.SetDlcOwnedForTest(spaceAppId, false);
			}
		}

		[Fact]
		public void An_achievement_whose_steam_stat_reached_its_goal_is_reported_unlocked()
		{
			// The stats are set before SetupAchievements reads them. 10 of goal 10 counts as
			// unlocked, and 3 of 50 does not.
			SteamUserStats.SetStat("rooms_built", 10);
			SteamUserStats.SetStat("students_enrolled", 3);
			Steam.SetupAchievements(new[]
			{
				new AchievementData { PlatformStat_Steam = "rooms_built", MaxProgress_Int = 10, IsStatOwner_Steam = true },
				new AchievementData { PlatformStat_Steam = "students_enrolled", MaxProgress_Int = 50, IsStatOwner_Steam = true },
			});

			PlatformAchievementSaveData saveData = new PlatformAchievementSaveData();
			Steam.Achievements.GetProgressToSave(ref saveData);

			// The save data carries the achievements' ResetIndex along with the progress.
			Assert.Equal(Steam.Achievements.ResetIndex, saveData.ResetIndex);
			Assert.Equal(new[] { true, false }, saveData.AchievementProgress.Select(p => p.IsUnlocked));
			Assert.Equal(new uint[] { 10, 3 }, saveData.AchievementProgress.Select(p => p.CurrentProgress_Int));
		}

		[Fact]
		public void The_game_language_follows_the_steam_language_and_unknown_names_give_unknown()
		{
			// CurrentUICulture is shared state, so it is restored in finally.
			System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentUICulture;
			try
			{
				// The region is ignored: de-AT still gives German.
				System.Globalization.CultureInfo.CurrentUICulture = new System.Globalization.CultureInfo("de-AT");
				Assert.Equal(UnityEngine.SystemLanguage.German, Steam.GetSystemLanguage());
				// A culture with no mapped language gives Unknown.
				System.Globalization.CultureInfo.CurrentUICulture = new System.Globalization.CultureInfo("eu");
				Assert.Equal(UnityEngine.SystemLanguage.Unknown, Steam.GetRecommendedLanguage());
			}
			finally
			{
				System.Globalization.CultureInfo.CurrentUICulture = culture;
			}
		}

		[Fact]
		public void The_rich_presence_the_game_sets_is_what_the_friends_list_shows()
		{
			Steam.RichPresence.SetRichPresence(RichPresenceIdentifier.InCountyMap);

			// The identifier's name is what Steam stores under the "presence" key.
			Assert.Equal("InCountyMap", SteamFriends.GetFriendRichPresence(SteamUser.GetSteamID(), "presence"));
		}
	}
}
