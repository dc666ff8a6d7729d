using BELLENO.Core;
using JALTETOR;
using UnityEngine;
using Program = UnityPlayer.Program;
using Xunit;

namespace Security.Tests.Game
{
	public class StartTests
	{
		private static void RunFramesUntil(Unity.Entities.World world, System.Func<bool> done)
		{
			for (int frame = 0; frame < 600 && !done(); frame++)
				Program.Frame(world, 1f / 60f);
		}

		[Fact]
		public void ThePlayerStartsTheGameIntoTheFrontEndAndQuitGameEndsIt()
		{
			Unity.Entities.World world = Program.Start();

			Assert.True(BELLENO.Core.Platform.Instance.Account.IsLoggedOn());
			RunFramesUntil(world, () => App.Instance.GameMode != null && App.Instance.GameMode.IsRunning);
			Assert.IsType<GameModeFrontend>(App.Instance.GameMode);
			Assert.NotNull(GameApp.Instance.InputActions);

			GameApp.Instance.QuitGame();
			RunFramesUntil(world, () => EngineLoop.ExitCode.HasValue);
			Assert.Equal(0, EngineLoop.ExitCode);
		}
	}
}
