namespace JALTETOR
{
	/// <summary>
	/// Shorthands on floats.
	/// </summary>
	public static class FloatExtensions
	{
		/// <summary> The number rounded to a whole one with its thousands grouped ("1,234"). </summary>
		public static string ToStringCommas(this float value) => value.ToString("N0");
	}
}
