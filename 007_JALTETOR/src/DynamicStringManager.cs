namespace JALTETOR
{
	/// <summary>
	/// Fills the character tokens of a text, such as {[NAME]}, from the character it is about.
	/// </summary>
	public static class DynamicStringManager
	{
		public static string Format(string text, CharacterInstance character)
		{
			if (string.IsNullOrEmpty(text) || character == null)
			{
				return text;
			}
			return text.Replace("{[NAME]}", character.DisplayName);
		}
	}
}
