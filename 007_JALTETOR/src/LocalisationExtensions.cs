using BELLENO.Core.Localisation;

namespace JALTETOR
{
	/// <summary>
	/// Resolves a localisation key to its text or wraps it as a localised string.
	/// </summary>
	public static class LocalisationExtensions
	{
		public static string GetDefaultString(string key)
		{
			return new LocalisedString(key).GetLocalisedString();
		}

		public static LocalisedString GetDefaultLocalisedString(string key)
		{
			return new LocalisedString(key);
		}
	}
}
