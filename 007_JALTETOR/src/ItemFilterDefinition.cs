namespace JALTETOR
{
	/// <summary>
	/// An entry of the item lookup table.
	/// </summary>
	public class ItemFilterDefinition
	{
		public string Name;
	}
}
