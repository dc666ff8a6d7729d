namespace JALTETOR
{
	/// <summary>
	/// The walls of a floor area, one coordinate each.
	/// </summary>
	public class WallArray
	{
		public WallCoord[] Coords;
	}
}
