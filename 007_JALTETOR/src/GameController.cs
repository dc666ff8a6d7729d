using System;

namespace JALTETOR
{
	/// <summary>
	/// Announces changes of the game's mode to the menus that follow it.
	/// </summary>
	public static class GameController
	{
		public static event Action<EGameMode> OnChangeGameState;
	}
}
