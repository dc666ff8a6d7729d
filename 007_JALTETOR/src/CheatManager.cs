namespace JALTETOR
{
	/// <summary>
	/// Holds the debug cheat settings; registered with Services where cheats are available.
	/// </summary>
	public class CheatManager
	{
		public CheatOptions InUseSettings { get; set; } = new CheatOptions();
	}
}
