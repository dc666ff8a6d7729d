using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// The map heights an item lets other items be placed at on top of it.
	/// </summary>
	public class PlaceableTileTypes
	{
		public readonly HashSet<float> Heights = new HashSet<float>();

		public bool Has(float height)
		{
			return Heights.Contains(height);
		}
	}
}
