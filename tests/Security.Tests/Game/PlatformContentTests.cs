using System.Collections.Generic;
using BELLENO.Core;
using JALTETOR;
using JALTETOR.Save;
using Steamworks;
using UnityConsole;
using UnityEngine;
using Xunit;

namespace Security.Tests.Game
{
	/// <summary>
	/// DLC, unlockables, achievements and rich presence in the game the player started (its scene's
	/// configs list none of the game's own content, so a test adds what it needs and puts it back).
	/// </summary>
	[Collection("Started game")]
	public class PlatformContentTests
	{
		private static readonly AppId_t SpaceAppId = new AppId_t(480004);

		private readonly StartedGame _game;

		public PlatformContentTests(StartedGame game)
		{
			_game = game;
		}

		/// <summary>
		/// Rich presence is read back for the local user under the "presence" key.
		/// </summary>
		private static string Presence => SteamFriends.GetFriendRichPresence(SteamUser.GetSteamID(), "presence");

		private static LevelLiteConfig Level(DLCName requirement)
		{
			LevelLiteConfig level = ScriptableObject.CreateInstance<LevelLiteConfig>();
			level.DLCRequirement = requirement;
			return level;
		}

		private static int Playable(LevelLiteConfig level)
		{
			// -1 means no answer came. The asserts rely on the callback running before the check
			// returns.
			int answer = -1;
			DLCManager.Instance.DLCActiveForLevelCheck(level, response => answer = response);
			return answer;
		}

		/// <summary>The front end's refresh of the DLCs, queued as GameApp.Unload queues it.</summary>
		private void RefreshDLCs()
		{
			ApprunloopUtils.MainThreadActionQueue.Ready(GlobalFrontEndLoader.RefreshDLCCoroutine);
			// The test first waits for Loaded to drop, so the second wait does not end on the
			// Loaded state from before the refresh.
			_game.RunFramesUntil(() => !GlobalFrontEndLoader.Loaded);
			_game.RunFramesUntil(() => GlobalFrontEndLoader.Loaded);
		}

		[Fact]
		public void The_front_end_shows_friends_the_main_menu_and_the_county_map_shows_the_map()
		{
			Assert.Equal("InMainMenu", Presence);

			ScriptableObject.CreateInstance<MetagameConfig>().UpdatePresence();
			Assert.Equal("InCountyMap", Presence);

			GameApp.Instance.SetRichPresence_InMainMenu();
		}

		[Fact]
		public void A_DLC_level_is_locked_until_the_platform_owns_its_DLC_and_the_front_end_refreshes()
		{
			PlatformBase<BELLENO.Core.Platform> platform = BELLENO.Core.Platform.Instance;
			Assert.Same(GameApp.Instance.Config.DLCConfigs, platform.DLCConfigs);
			Assert.True(platform.IsDLCInitialized);

			BELLENO.DLCConfig space = ScriptableObject.CreateInstance<BELLENO.DLCConfig>();
			space.DLCName = DLCName.Space;
			space.Steam = new SteamDLCConfig { Enabled = true, Released = true, AppId = SpaceAppId.m_AppId };
			// Only the Space DLC is configured during the test, and the finally block puts the
			// scene's configs back.
			platform.Initialise(new IDLCConfig[] { space });
			LevelLiteConfig spaceLevel = Level(DLCName.Space);
			try
			{
				RefreshDLCs();
				// 1 means playable and 0 means locked.
				Assert.Equal(1, Playable(Level(DLCName.Base)));
				Assert.Equal(0, Playable(spaceLevel));

				// Each command must be known (no "Unknown command"), yet none of them unlocks the
				// level below.
				foreach (string command in new[] { "debug_UnlockDLC wk", "debug_UnlockDLC Space", "debug_SetDLCAvailable", "debug_SetDLCsAvailable", "debug_UnlockDLCs Space" })
					Assert.DoesNotContain("Unknown command", ConsoleUI.Submit(command).Message ?? "");
				RefreshDLCs();
				Assert.Equal(0, Playable(spaceLevel));
				Assert.False(DLCManager.Instance.GetContent("Space").IsPurchased());

				// Owning the DLC alone changes nothing until the front end refreshes.
				SteamApps.SetDlcOwnedForTest(SpaceAppId, true);
				Assert.Equal(0, Playable(spaceLevel));
				List<DLCName> owned = null;
				// The handler receives the list of owned DLCs from the refresh.
				platform.OnDLCsInitialized += (initialised, dlcs) => owned = dlcs;
				RefreshDLCs();

				Assert.Equal(new[] { DLCName.Space }, owned);
				Assert.Equal(1, Playable(spaceLevel));
				Assert.True(DLCManager.Instance.GetContent("Space").IsPurchased());
				// Ghost has no config, so its level stays locked.
				Assert.Equal(0, Playable(Level(DLCName.Ghost)));
			}
			finally
			{
				// Ownership and the configs are restored and refreshed so later tests see the
				// scene's DLCs again.
				SteamApps.SetDlcOwnedForTest(SpaceAppId, false);
				platform.Initialise(GameApp.Instance.Config.DLCConfigs);
				RefreshDLCs();
			}
		}

		[Fact]
		public void Init_unlocks_the_unlockables_owned_by_default_here_and_no_reward_waits()
		{
			GameAppConfig config = GameApp.Instance.Config;
			UnlockableConfig[] sceneConfigs = config.UnlockableConfigs;
			UnlockableConfig golden = ScriptableObject.CreateInstance<UnlockableConfig>();
			golden.UnlockableName = UnlockableName.Toilet_Cubicle_Golden;
			// Only the standalone default-ownership flag counts here, so the PS5-only unlockable
			// stays locked.
			golden.OwnedByDefault_Standalone = true;
			UnlockableConfig prime = ScriptableObject.CreateInstance<UnlockableConfig>();
			prime.UnlockableName = UnlockableName.Prime_Gaming_1;
			prime.OwnedByDefault_PS5 = true;
			UnlockablesManager unlockables = GameApp.Instance.UnlockablesManager;
			config.UnlockableConfigs = new[] { golden, prime };
			try
			{
				unlockables.Init();

				Assert.Equal(UnlockablesManager.LockState.Unlocked, unlockables.GetLockedState(UnlockableName.Toilet_Cubicle_Golden));
				Assert.Equal(UnlockablesManager.LockState.Locked, unlockables.GetLockedState(UnlockableName.Prime_Gaming_1));
				Assert.False(GameApp.Instance.ConsumableRewardsManager.HasAvailableRewards());
			}
			finally
			{
				config.UnlockableConfigs = sceneConfigs;
				// Init unlocked this in the app's shared manager, so it is locked again for later
				// tests.
				unlockables.SetLockedState(UnlockableName.Toilet_Cubicle_Golden, UnlockablesManager.LockState.Locked);
			}
		}

		[Fact]
		public void A_reward_given_is_counted_and_written_to_the_profile_data_and_one_with_no_config_is_not()
		{
			GameAppConfig config = GameApp.Instance.Config;
			ConsumableRewardConfig[] sceneConfigs = config.ConsumableRewardConfigs;
			KudoshConsumableRewardConfig kudosh = ScriptableObject.CreateInstance<KudoshConsumableRewardConfig>();
			// _name is private, so it is set through reflection.
			typeof(ConsumableRewardConfig).GetField("_name", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(kudosh, ConsumableRewardName.Prime_Gaming_3_Kudosh);
			config.ConsumableRewardConfigs = new ConsumableRewardConfig[] { kudosh };
			// The manager is built while only the kudosh config is listed, and the scene's configs
			// are restored at once. The asserts rely on the manager keeping the configs it read
			// then.
			ConsumableRewardsManager rewards = new ConsumableRewardsManager();
			config.ConsumableRewardConfigs = sceneConfigs;

			Assert.False(rewards.HasAvailableRewards());
			rewards.GiveConsumableReward(ConsumableRewardName.Prime_Gaming_3_Kudosh, false);
			// This reward has no config, so it must not be counted or written to the profile.
			rewards.GiveConsumableReward(ConsumableRewardName.Prime_Gaming_5_Kudosh, false);

			Assert.True(rewards.HasAvailableRewards());
			Assert.Equal(1, rewards.NumRewardsOfTypeAvailableForConsumption(ConsumableRewardName.Prime_Gaming_3_Kudosh));
			// Only the configured reward makes an entry in the profile data.
			ConsumableRewardsUserProfileDataEntry entry = Assert.Single(UserProfileSaveDataHandler.Instance.UserProfileData.ConsumableRewards.RewardStates);
			Assert.Equal(ConsumableRewardName.Prime_Gaming_3_Kudosh, entry.RewardName);
			Assert.Equal(1, entry.RewardedCount);
			rewards.Destroy();
		}

		[Fact]
		public void Achievement_progress_is_saved_with_the_profile()
		{
			UserProfileSaveData saveData = default;
			GameApp.Instance.UserProfile.WriteToSaveData(ref saveData);
			// The profile starts with no achievement progress.
			Assert.Empty(saveData.AchievementProgressData.AchievementProgress);

			// The stat is set to the achievement's maximum of 3 before setup, so the achievement
			// counts as unlocked.
			SteamUserStats.SetStat("test_campuses_opened", 3);
			BELLENO.Core.Platform.Instance.SetupAchievements(new[] { new AchievementData { PlatformStat_Steam = "test_campuses_opened", MaxProgress_Int = 3 } });
			try
			{
				GameApp.Instance.SaveUserProfile();
				// The saved profile is read back with the StandardResolver and opt-out members.
				var serialiser = new CalviZa.Serialiser(new CalviZa.SerialisationConfig { FormatterResolverType = typeof(CalviZa.Resolvers.StandardResolver), DefaultMemberSerialisation = CalviZa.MemberSerialisation.OptOut });
				byte[] saved = BELLENO.Core.Platform.Instance.Storage.GetSaveStorage().GetRootDirectory().GetFile(SaveSystem.UserProfileSaveDataFileName).Load();
				UserProfileSaveData loaded = default;
				Assert.False(serialiser.Deserialise(ref loaded, saved).Failed);

				AchievementProgress progress = Assert.Single(loaded.AchievementProgressData.AchievementProgress);
				Assert.True(progress.IsUnlocked);
				Assert.Equal(3u, progress.CurrentProgress_Int);
			}
			finally
			{
				// The configured achievements are put back so later tests see them.
				BELLENO.Core.Platform.Instance.SetupAchievements(GameApp.Instance.Config.AppConfig.AchievementConfig.Achievements);
			}
		}
	}
}
