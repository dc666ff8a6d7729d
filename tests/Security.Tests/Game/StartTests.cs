using BELLENO.Core;
using JALTETOR;
using UnityConsole;
using UnityEngine;
using Xunit;
using Program = UnityPlayer.Program;

namespace Security.Tests.Game
{
	/// <summary>The game started once by the player's own start, up to its front end, with its files in a folder of its own.</summary>
	public sealed class StartedGame
	{
		public Unity.Entities.World World { get; }

		public StartedGame()
		{
			string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "SecurityStart" + System.Guid.NewGuid().ToString("N"));
			// Set before Program.Start, so the started game keeps its files in this folder.
			System.Environment.SetEnvironmentVariable("SECURITY_DATA_PATH", folder);
			// The Steam save storage also goes under the same temp folder.
			Steamworks.SteamRemoteStorage.Folder = System.IO.Path.Combine(folder, "SteamRemoteStorage");
			World = Program.Start();
			// The start counts as done once any game mode is running.
			RunFramesUntil(() => App.Instance.GameMode != null && App.Instance.GameMode.IsRunning);
		}

		public void RunFramesUntil(System.Func<bool> done)
		{
			// The check runs before each frame, so a condition that already holds runs no frame.
			// At most 600 frames of 1/60 s, which is ten seconds of game time. Reaching the cap is
			// not a failure, so callers assert afterwards.
			for (int frame = 0; frame < 600 && !done(); frame++)
				Program.Frame(World, 1f / 60f);
		}
	}

	/// <summary>The tests of the started game share one start: the player starts the game once.</summary>
	[CollectionDefinition("Started game")]
	public class StartedGameCollection : ICollectionFixture<StartedGame>
	{
	}

	/// <summary>
	/// Tests in one xUnit collection run one after another and share the single StartedGame.
	/// </summary>
	[Collection("Started game")]
	public class StartTests
	{
		private readonly StartedGame _game;

		public StartTests(StartedGame game)
		{
			_game = game;
		}

		[Fact]
		public void ThePlayerStartsTheGameIntoTheFrontEndAndQuitGameEndsIt()
		{
			Assert.True(BELLENO.Core.Platform.Instance.Account.IsLoggedOn());
			Assert.IsType<GameModeFrontend>(App.Instance.GameMode);
			Assert.NotNull(GameApp.Instance.InputActions);

			GameApp.Instance.QuitGame();
			// The exit code only appears after further frames run.
			_game.RunFramesUntil(() => EngineLoop.ExitCode.HasValue);
			Assert.Equal(0, EngineLoop.ExitCode);
		}

		[Fact]
		public void TypedCommandsReachTheGameAndAnswer()
		{
			Assert.True(ConsoleUI.Submit("showWatermark hello").Succeeded);
			TMPro.TMP_Text watermark = GameObject.Find("Watermark").GetComponent<TMPro.TMP_Text>();
			Assert.Equal("hello", watermark.text);
			Assert.True(watermark.gameObject.activeSelf);

			Assert.True(ConsoleUI.Submit("blockinputs").Succeeded);
			// The command takes effect on a later frame, so frames run until the Global map is
			// disabled.
			_game.RunFramesUntil(() => !GameApp.Instance.InputActions.Global.enabled);
			Assert.False(GameApp.Instance.InputActions.Global.enabled);

			// Without its argument the command fails and answers with its usage text.
			ConsoleCommandResult usage = ConsoleUI.Submit("debug_setMusicVolume");
			Assert.False(usage.Succeeded);
			Assert.StartsWith("Usage: debug_setMusicVolume", usage.Message);
		}

		[Fact]
		public void ANewGamesLevelSelectOffersALevelWithNoSaveToStartButNotToRestart()
		{
			Object.FindObjectOfType<FrontendUI>().OpenNewGame(0);
			Transform level = GameObject.Find("FrontEnd(Clone)/LevelSelect/Levels/Level_Base").transform;
			Assert.True(level.Find("NewLevel/Start").gameObject.activeSelf);
			Assert.False(level.Find("ContinueLevel/Restart").gameObject.activeSelf);
		}
	}
}
