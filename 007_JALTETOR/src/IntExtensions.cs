namespace JALTETOR
{
	/// <summary>
	/// Shorthands on integers.
	/// </summary>
	public static class IntExtensions
	{
		public static bool IsPositive(this int value) => value > 0;

		/// <summary> The amount as money text ("$" and grouped thousands). </summary>
		public static string ToStringMoney(this int value) => new FormatCurrencyHelper().Format(value);

		/// <summary> The number with grouped thousands in the given culture. </summary>
		public static string Format(this int value, System.IFormatProvider culture) => value.ToString("N0", culture);

		/// <summary> The number with its thousands grouped ("1,234"). </summary>
		public static string ToStringCommas(this int value) => value.ToString("N0");
	}
}
