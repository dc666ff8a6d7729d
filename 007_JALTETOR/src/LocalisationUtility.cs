namespace JALTETOR
{
	/// <summary>
	/// Localised names of game items.
	/// </summary>
	public static class LocalisationUtility
	{
		public static string GetItemName(string itemName, bool plural, bool lowerCase)
		{
			// The plural form is looked up under its own key, the item name plus "_Plural".
			string localisedName = LocalisationSystem.GetLocalisedValue(plural ? itemName + "_Plural" : itemName);
			return lowerCase ? localisedName.ToLowerInvariant() : localisedName;
		}
	}
}
