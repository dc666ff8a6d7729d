/*
 * Drives whole levels inside the game shared through the "Started game" collection, so every test
 * must leave that game back in the front end. Each test loads the Level_Base addressable, sets the
 * level game mode and runs frames until GameModeLevel is running. The pause menu is driven through
 * PlayerDevices input strings. The Timeline's elapsed period time is the measure; the asserts
 * expect 30 frames to add 0.5.
 */
using BELLENO.Core;
using JALTETOR;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityPlayer;
using Xunit;

namespace Security.Tests.Game
{
	/// <summary>A new game's level, started as the front end starts it, in the game the player started.</summary>
	[Collection("Started game")]
	public class LevelTests
	{
		private readonly StartedGame _game;

		public LevelTests(StartedGame game)
		{
			_game = game;
		}

		/// <summary>
		/// The counter keeps the predicate false for its first count checks and makes it true on
		/// the next one; for example, count 30 is true on the 31st check.
		/// </summary>
		private void RunFrames(int count)
		{
			int frame = 0;
			_game.RunFramesUntil(() => frame++ == count);
		}

		[Fact]
		public void ANewGamesLevelRunsItsTimelineWithTheFramesUnlessThePauseMenuIsOpen()
		{
			// The LevelConfig from the Level_Base prefab is the one the level manager must end up
			// holding.
			LevelConfig levelConfig = Addressables.LoadAssetAsync<GameObject>("Level_Base").Result.GetComponent<LevelConfig>();
			GameApp.Instance.SetGameMode(new LevelGameModeConfig());
			GameUtils.SetupNewLevel(null, levelConfig);
			GameApp.Instance.SetRichPresence_InLevel(levelConfig);
			_game.RunFramesUntil(() => App.Instance.GameMode is GameModeLevel && App.Instance.GameMode.IsRunning);
			Assert.Same(levelConfig, LevelManager.Instance.LevelConfig);

			float time = Timeline.Instance.ElapsedPeriodTime;
			RunFrames(30);
			// Three decimal places allow for float rounding across 30 frame steps.
			Assert.Equal(time + 0.5f, Timeline.Instance.ElapsedPeriodTime, 3);

			// Escape opens the pause menu, which pauses the world until its resume closes it.
			Assert.True(PlayerDevices.TryHandle("key escape"));
			RunFrames(1);
			Assert.True(PauseMenuScreen.Menu.IsOpen);
			// Time is read again after the menu has opened, so the frame that opened it is not
			// counted.
			time = Timeline.Instance.ElapsedPeriodTime;
			RunFrames(30);
			// Exact equality: no time at all may pass while the menu is open.
			Assert.Equal(time, Timeline.Instance.ElapsedPeriodTime);
			Assert.True(PlayerDevices.TryHandle("click PauseMenu(Clone)/Buttons/Resume"));
			RunFrames(30);
			Assert.False(PauseMenuScreen.Menu.IsOpen);
			Assert.Equal(time + 0.5f, Timeline.Instance.ElapsedPeriodTime, 3);

			GameApp.Instance.SetGameMode(new FrontEndGameModeConfig());
			_game.RunFramesUntil(() => App.Instance.GameMode is GameModeFrontend && App.Instance.GameMode.IsRunning);
			// Leaving for the front end removes the Timeline, which leaves the shared game ready
			// for the next test.
			Assert.Null(Timeline.Instance);
		}

		[Fact]
		public void ALevelRestartedFromThePauseMenusQuestionRunsAgainFromItsStartTimeOnce()
		{
			GameApp.Instance.SetGameMode(new LevelGameModeConfig());
			GameUtils.SetupNewLevel(null, Addressables.LoadAssetAsync<GameObject>("Level_Base").Result.GetComponent<LevelConfig>());
			_game.RunFramesUntil(() => App.Instance.GameMode is GameModeLevel && App.Instance.GameMode.IsRunning);
			// Enough frames run that a reset to the level's start would be visible.
			RunFrames(60);
			Timeline before = Timeline.Instance;
			Assert.True(before.ElapsedPeriodTime > 1f);
			int restarts = 0;
			// A request while the restart runs (here, as it ends) is ignored.
			LevelManager.Instance.OnLevelRestart += () => { restarts++; LevelSystem.ReloadLevel(); };

			PauseMenuScreen.Open();
			// The question's cancel (option 1, which this popup has no button for) only closes it.
			Assert.True(PlayerDevices.TryHandle("click PauseMenu(Clone)/Buttons/RestartLevel"));
			QuestionPopup question = GameObject.Find("QuestionPopupSmall(Clone)").GetComponent<QuestionPopup>();
			typeof(QuestionPopup).GetMethod("SelectOption", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(question, new object[] { 1 });
			RunFrames(30);
			Assert.Equal(0, restarts);
			// The same Timeline object shows that no reload happened.
			Assert.Same(before, Timeline.Instance);
			Assert.Null(GameObject.Find("QuestionPopupSmall(Clone)"));

			Assert.True(PlayerDevices.TryHandle("click PauseMenu(Clone)/Buttons/RestartLevel"));
			Assert.True(PlayerDevices.TryHandle("click PauseMenu(Clone)/QuestionPopupSmall(Clone)/Options/Restart"));
			// Waits for the restart event, then runs 30 more frames so that the reload settles.
			_game.RunFramesUntil(() => restarts > 0);
			RunFrames(30);

			Assert.Equal(1, restarts);
			Assert.NotSame(before, Timeline.Instance);
			Assert.Null(GameObject.Find("QuestionPopupSmall(Clone)"));
			Assert.False(PauseMenuScreen.Menu.IsOpen);
			// From the level's start, the 30 frames run since, unpaused.
			Assert.Equal(0.5f, Timeline.Instance.ElapsedPeriodTime, 3);
			GameApp.Instance.SetGameMode(new FrontEndGameModeConfig());
			_game.RunFramesUntil(() => App.Instance.GameMode is GameModeFrontend && App.Instance.GameMode.IsRunning);
		}

		[Fact]
		public void ALevelQuickSavedFromThePauseMenuIsContinuedAtTheSavedTime()
		{
			// A fresh slot guid gives the quick save a slot of its own.
			GameApp.Instance.SaveSystem.CurrentSlotGuid = System.Guid.NewGuid();
			LevelConfig levelConfig = Addressables.LoadAssetAsync<GameObject>("Level_Base").Result.GetComponent<LevelConfig>();
			levelConfig.RuntimeKey = "Level_Base";
			GameApp.Instance.SetGameMode(new LevelGameModeConfig());
			GameUtils.SetupNewLevel(null, levelConfig);
			_game.RunFramesUntil(() => App.Instance.GameMode is GameModeLevel && App.Instance.GameMode.IsRunning);
			RunFrames(30);
			MuleController.Instance.QuickSave();
			// Read right after QuickSave, so the continued level must resume at exactly this time.
			float saved = Timeline.Instance.ElapsedPeriodTime;

			GameApp.Instance.QuitToFrontend(false);
			_game.RunFramesUntil(() => App.Instance.GameMode is GameModeFrontend && App.Instance.GameMode.IsRunning);
			GameApp.Instance.QuickLoad();
			// The time is compared as soon as a Timeline exists, before waiting for the level mode
			// to run.
			_game.RunFramesUntil(() => Timeline.Instance != null);

			Assert.True(saved > 0);
			Assert.Equal(saved, Timeline.Instance.ElapsedPeriodTime);
			_game.RunFramesUntil(() => App.Instance.GameMode is GameModeLevel && App.Instance.GameMode.IsRunning);
			// Returns to the front end, leaving the shared game as the other tests expect.
			GameApp.Instance.SetGameMode(new FrontEndGameModeConfig());
			_game.RunFramesUntil(() => App.Instance.GameMode is GameModeFrontend && App.Instance.GameMode.IsRunning);
		}
	}
}
