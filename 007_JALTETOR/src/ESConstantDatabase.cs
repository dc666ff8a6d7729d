namespace JALTETOR
{
	/// <summary>
	/// The game's tuning constants, held once for the systems that read them.
	/// </summary>
	public static class ESConstantDatabase
	{
		public class ConstantDatabase
		{
			public static ConstantDatabase Singleton { get; set; } = new ConstantDatabase();

			public global::XPConstants XPConstants = new global::XPConstants();
		}
	}
}
