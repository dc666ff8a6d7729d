/*
 * Runs the started game's timeline through the periods of a level, and checks that a timeline's
 * error pause survives a save and a load. The first test switches to a level mode and waits for it
 * to run. It counts year-end warnings at sixty times speed, then restores normal speed and the
 * front end so the shared started game is left as it was.
 */
using BELLENO.Core;
using JALTETOR;
using JALTETOR.Save;
using UnityEngine;
using UnityEngine.AddressableAssets;
using Xunit;

namespace Security.Tests.Game
{
	/// <summary>A new game's level counts its months as its periods pass.</summary>
	[Collection("Started game")]
	public class TimelineTests
	{
		private readonly StartedGame _game;

		public TimelineTests(StartedGame game)
		{
			_game = game;
		}

		[Fact]
		public void EachPeriodMovesTheMonthOnAndTheLastMonthWarnsOfTheYearsEnd()
		{
			GameApp.Instance.SetGameMode(new LevelGameModeConfig());
			GameUtils.SetupNewLevel(null, Addressables.LoadAssetAsync<GameObject>("Level_Base").Result.GetComponent<LevelConfig>());
			_game.RunFramesUntil(() => App.Instance.GameMode is GameModeLevel && App.Instance.GameMode.IsRunning);
			int warnings = 0;
			// The handler is added only once the level is running, so only this run's warnings are
			// counted.
			Timeline.Instance.OnYearEndApproaching += () => warnings++;
			// A 60-second period passes in one second of frames.
			GameSpeedController.SetGameSpeed(60f);

			_game.RunFramesUntil(() => Timeline.Instance.Period == 1);
			Assert.Equal(1, Timeline.Instance.Month);
			// Up to three waits are allowed for period 11, and the loop stops as soon as that
			// period is reached.
			for (int i = 0; i < 3 && Timeline.Instance.Period < 11; i++)
				_game.RunFramesUntil(() => Timeline.Instance.Period == 11);
			Assert.Equal(11, Timeline.Instance.Month);
			// Across periods 1 to 11, the year-end warning is expected exactly once.
			Assert.Equal(1, warnings);

			GameSpeedController.SetGameSpeed(1f);
			GameApp.Instance.SetGameMode(new FrontEndGameModeConfig());
			_game.RunFramesUntil(() => App.Instance.GameMode is GameModeFrontend && App.Instance.GameMode.IsRunning);
		}

		[Fact]
		public void AnErrorPauseIsStillOnAfterASaveIsLoaded()
		{
			Timeline previous = Timeline.Instance;
			var saved = new Timeline { PausedOnError = true };
			TimeSaveData data = saved.Save();
			var loaded = new Timeline();
			// OnePastLatest minus one is the latest save version.
			loaded.RestoreFromSave(ref data, LevelSaveDataVersion.OnePastLatest - 1);
			loaded.SetInstance(previous);

			Assert.True(loaded.PausedOnError);
		}
	}
}
