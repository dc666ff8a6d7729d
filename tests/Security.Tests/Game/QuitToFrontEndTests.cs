using BELLENO.Core;
using JALTETOR;
using JALTETOR.Save;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityPlayer;
using Xunit;

namespace Security.Tests.Game
{
	/// <summary>The pause menu's quit, in the game the player started.</summary>
	[Collection("Started game")]
	public class QuitToFrontEndTests
	{
		private readonly StartedGame _game;

		public QuitToFrontEndTests(StartedGame game)
		{
			_game = game;
		}

		[Fact]
		public void QuittingALevelAsksToSaveAndDiscardingGoesBackToTheFrontEndWithNoSave()
		{
			GameApp.Instance.SetGameMode(new LevelGameModeConfig());
			GameUtils.SetupNewLevel(null, Addressables.LoadAssetAsync<GameObject>("Level_Base").Result.GetComponent<LevelConfig>());
			// RunFramesUntil gives up after 600 frames without failing, so the asserts below are
			// what catch a level that never starts.
			_game.RunFramesUntil(() => App.Instance.GameMode is GameModeLevel && App.Instance.GameMode.IsRunning);
			// Counted before quitting: discarding must leave the number of save slots unchanged.
			int slots = SaveSystem.GetNumberOfExistingSlots();

			PauseMenuScreen.Open();
			MuleController.Instance.ToHub(null, default, false);
			Assert.True(MessageQueuePopup.IsPopupOpen());
			// The test treats this button as discarding, as the unchanged slot count below
			// confirms.
			Assert.True(PlayerDevices.TryHandle("click FrontEnd(Clone)/Popups/Content/MessagePopup/Continue"));
			_game.RunFramesUntil(() => App.Instance.GameMode is GameModeFrontend && App.Instance.GameMode.IsRunning);

			Assert.IsType<GameModeFrontend>(App.Instance.GameMode);
			Assert.Null(Timeline.Instance);
			Assert.Null(PauseMenuScreen.Menu);
			Assert.Equal(slots, SaveSystem.GetNumberOfExistingSlots());
		}
	}
}
