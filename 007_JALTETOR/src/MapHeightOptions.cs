namespace JALTETOR
{
	/// <summary>
	/// How a map height lookup treats ground below or above the point: with BreakOnLower or
	/// BreakOnHigher set, ground on that side of the point fails the lookup.
	/// </summary>
	public struct MapHeightOptions
	{
		public bool BreakOnLower;

		public bool BreakOnHigher;
	}
}
