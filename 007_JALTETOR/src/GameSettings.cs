namespace JALTETOR
{
	/// <summary>
	/// The settings a preview of the game runs with.
	/// </summary>
	public class GameSettings
	{
	}
}
