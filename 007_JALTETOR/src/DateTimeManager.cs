namespace JALTETOR
{
	/// <summary>
	/// The game clock: the game time elapsed.
	/// </summary>
	public class DateTimeManager
	{
		public uint GameTime { get; set; }
	}
}
