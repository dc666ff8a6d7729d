using BELLENO.Core.Localisation;

namespace JALTETOR
{
	/// <summary>
	/// A text to show: a key of one of the game's string tables, or a value shown as it is.
	/// </summary>
	public class GameStringValue : LocalisedString
	{
		public GameStringValue(string table, string key) : base(key, table)
		{
		}

		public GameStringValue(string value) : base(value)
		{
		}
	}
}
