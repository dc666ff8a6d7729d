namespace JALTETOR
{
	/// <summary>
	/// A list entry's data for an item that a mod adds.
	/// </summary>
	public class ModItemViewItem : GameItemViewItem
	{
	}
}
