namespace JALTETOR
{
	/// <summary>
	/// Shorthands on integers.
	/// </summary>
	public static class IntExtensions
	{
		public static bool IsPositive(this int value) => value > 0;
	}
}
