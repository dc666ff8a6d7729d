namespace JALTETOR
{
	/// <summary>
	/// The kind of an item on the metagame map.
	/// </summary>
	public enum MetamapItemType
	{
		None,
		Objective
	}
}
