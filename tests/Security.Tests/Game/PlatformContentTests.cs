using System;
using System.Collections.Generic;
using BELLENO.Core;
using JALTETOR;
using JALTETOR.Save;
using Steamworks;
using UnityConsole;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace Security.Tests.Game
{
	/// <summary>
	/// The game started as the player starts it (its first scene, then frames), with one DLC, two
	/// unlockables and one achievement in its configs. The start touches every global (App,
	/// Platform, the world, the localisation), so these tests run alone.
	/// </summary>
	[CollectionDefinition("Game start", DisableParallelization = true)]
	public class GameStartCollection : ICollectionFixture<GameStartFixture>
	{
	}

	public sealed class GameStartFixture : IDisposable
	{
		public static readonly AppId_t SpaceAppId = new AppId_t(480004);

		public GameStartFixture()
		{
			UnityPlayer.GameScene.Load();
			GameAppConfig config = GameApp.Instance.Config;

			BELLENO.DLCConfig space = ScriptableObject.CreateInstance<BELLENO.DLCConfig>();
			space.DLCName = DLCName.Space;
			space.Steam = new SteamDLCConfig { Enabled = true, Released = true, AppId = SpaceAppId.m_AppId };
			config.DLCConfigs = new[] { space };

			UnlockableConfig golden = ScriptableObject.CreateInstance<UnlockableConfig>();
			golden.UnlockableName = UnlockableName.Toilet_Cubicle_Golden;
			golden.OwnedByDefault_Standalone = true;
			UnlockableConfig prime = ScriptableObject.CreateInstance<UnlockableConfig>();
			prime.UnlockableName = UnlockableName.Prime_Gaming_1;
			prime.OwnedByDefault_PS5 = true;
			config.UnlockableConfigs = new[] { golden, prime };

			config.AppConfig.AchievementConfig.Achievements = new[] { new AchievementData { PlatformStat_Steam = "test_campuses_opened", MaxProgress_Int = 3 } };

			Frames(() => App.Instance.GameMode != null && App.Instance.GameMode.IsRunning);
		}

		/// <summary>Runs frames until the condition holds (at most five seconds' worth).</summary>
		public static void Frames(Func<bool> until)
		{
			for (int i = 0; i < 300 && !until(); i++)
				EngineLoop.Tick(1f / 60f);
		}

		/// <summary>The front end's refresh of the DLCs, queued as GameApp.Unload queues it.</summary>
		public static void RefreshDLCs()
		{
			ApprunloopUtils.MainThreadActionQueue.Ready(GlobalFrontEndLoader.RefreshDLCCoroutine);
			EngineLoop.Tick(1f / 60f);
			Frames(() => GlobalFrontEndLoader.Loaded);
		}

		public void Dispose()
		{
			Object.Destroy(GameApp.Instance.gameObject);
			BELLENO.Core.Platform.Terminate();
		}
	}

	[Collection("Game start")]
	public class PlatformContentTests
	{
		private static LevelLiteConfig Level(DLCName requirement)
		{
			LevelLiteConfig level = ScriptableObject.CreateInstance<LevelLiteConfig>();
			level.DLCRequirement = requirement;
			return level;
		}

		private static int Playable(LevelLiteConfig level)
		{
			int answer = -1;
			DLCManager.Instance.DLCActiveForLevelCheck(level, response => answer = response);
			return answer;
		}

		[Fact]
		public void The_front_end_shows_friends_the_main_menu_and_the_county_map_shows_the_map()
		{
			Assert.Equal("InMainMenu", SteamFriends.GetFriendRichPresence(SteamUser.GetSteamID(), "presence"));

			ScriptableObject.CreateInstance<MetagameConfig>().UpdatePresence();

			Assert.Equal("InCountyMap", SteamFriends.GetFriendRichPresence(SteamUser.GetSteamID(), "presence"));
			GameApp.Instance.SetRichPresence_InMainMenu();
		}

		[Fact]
		public void A_DLC_level_is_locked_until_the_platform_owns_its_DLC_and_the_front_end_refreshes()
		{
			LevelLiteConfig spaceLevel = Level(DLCName.Space);
			Assert.True(BELLENO.Core.Platform.Instance.IsDLCInitialized);
			Assert.Equal(1, Playable(Level(DLCName.Base)));
			Assert.Equal(0, Playable(spaceLevel));

			foreach (string command in new[] { "debug_UnlockDLC wk", "debug_UnlockDLC Space", "debug_SetDLCAvailable", "debug_SetDLCsAvailable", "debug_UnlockDLCs Space" })
				Assert.DoesNotContain("Unknown command", UnityConsoleProcessor.ExecuteCommand(command).Message ?? "");
			GameStartFixture.RefreshDLCs();
			Assert.Equal(0, Playable(spaceLevel));
			Assert.False(DLCManager.Instance.GetContent("Space").IsPurchased());

			SteamApps.SetDlcOwnedForTest(GameStartFixture.SpaceAppId, true);
			try
			{
				List<DLCName> owned = null;
				BELLENO.Core.Platform.Instance.OnDLCsInitialized += (initialised, dlcs) => owned = dlcs;
				GameStartFixture.RefreshDLCs();

				Assert.Equal(new[] { DLCName.Space }, owned);
				Assert.Equal(1, Playable(spaceLevel));
				Assert.True(DLCManager.Instance.GetContent("Space").IsPurchased());
				Assert.Equal(0, Playable(Level(DLCName.Ghost)));
			}
			finally
			{
				SteamApps.SetDlcOwnedForTest(GameStartFixture.SpaceAppId, false);
				GameStartFixture.RefreshDLCs();
			}
			Assert.Equal(0, Playable(spaceLevel));
		}

		[Fact]
		public void Unlockables_owned_by_default_here_are_unlocked_at_start_and_no_reward_waits()
		{
			UnlockablesManager unlockables = GameApp.Instance.UnlockablesManager;

			Assert.Equal(UnlockablesManager.LockState.Unlocked, unlockables.GetLockedState(UnlockableName.Toilet_Cubicle_Golden));
			Assert.Equal(UnlockablesManager.LockState.Locked, unlockables.GetLockedState(UnlockableName.Prime_Gaming_1));
			Assert.False(GameApp.Instance.ConsumableRewardsManager.HasAvailableRewards());
		}

		[Fact]
		public void The_achievements_set_up_at_start_have_their_progress_written_with_the_profile()
		{
			SteamUserStats.SetStat("test_campuses_opened", 3);
			UserProfileSaveData saveData = default;

			GameApp.Instance.UserProfile.WriteToSaveData(ref saveData);

			AchievementProgress progress = Assert.Single(saveData.AchievementProgressData.AchievementProgress);
			Assert.True(progress.IsUnlocked);
			Assert.Equal(3u, progress.CurrentProgress_Int);
		}
	}
}
