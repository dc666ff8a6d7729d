namespace JALTETOR
{
	/// <summary>
	/// A per-cell map holding one int for each landscape cell.
	/// </summary>
	public class LandscapeRandomMap : LandscapeCellMap<int>
	{
	}
}
