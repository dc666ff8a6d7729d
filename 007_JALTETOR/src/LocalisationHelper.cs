using BELLENO.Core.Localisation;

namespace JALTETOR
{
	/// <summary>
	/// Text of localised strings for display.
	/// </summary>
	public static class LocalisationHelper
	{
		public static string ToDisplayString(LocalisedString text) => text?.GetLocalisedString();

		/// <summary>
		/// The translation of a localisation key.
		/// </summary>
		public static string Find(string key) => new LocalisedString(key).GetLocalisedString();
	}
}
