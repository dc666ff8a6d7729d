using System.Globalization;

namespace JALTETOR;

/// <summary>
/// Formats numbers for display.
/// </summary>
public static class NumberFormatter
{
	/// <summary>
	/// The value with a comma between each group of three digits, e.g. 1234567 as "1,234,567".
	/// </summary>
	public static string ThousandSeparators(int value)
	{
		return value.ToString("#,0", CultureInfo.InvariantCulture);
	}
}
