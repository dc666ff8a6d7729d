namespace JALTETOR
{
	/// <summary>
	/// The game mode of a school on terrain; holds the save manager of the running game.
	/// </summary>
	public class TerrainGameMode
	{
		public static SaveGameManager SaveGameManager { get; set; } = new SaveGameManager();
	}
}
