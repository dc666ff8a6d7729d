using System.Collections.Generic;

namespace BELLENO.Core.Localisation
{
	/// <summary>
	/// Builds the token values a localised text is formatted with.
	/// </summary>
	public static class StringPatterns
	{
		/// <summary>
		/// Gives each of the tokens the number, as text.
		/// </summary>
		public static Dictionary<string, string> NumberElements(string number, IEnumerable<string> tokens)
		{
			var values = new Dictionary<string, string>();
			if (tokens != null)
			{
				foreach (var token in tokens)
					values[token] = number;
			}
			return values;
		}
	}
}
