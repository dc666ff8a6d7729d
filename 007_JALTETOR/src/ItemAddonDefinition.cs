namespace JALTETOR
{
	/// <summary>
	/// An entry of the addon lookup table.
	/// </summary>
	public class ItemAddonDefinition
	{
		public string Name;
	}
}
