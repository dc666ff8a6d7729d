
/*
 * Declares two enums: a method for selecting and a location scope for searching, with location
 * values running from 0 to 5.
 */
namespace JALTETOR
{
	public enum SelectMethod
	{
		Random = 0,
		Fastest = 1,
		First = 2,
		BestNeed = 3,
		WeightedRandom = 4,
		RandomByNeedScore = 5,
		Closest = 10,
		Specify = 100,
		/// <summary>
		/// These members have no explicit value, so each one counts up from Specify: ReSearchSites
		/// is 101 and GooseCheck is 106.
		/// </summary>
		ReSearchSites,
		Keep,
		ReSearchInitial,
		FurthestFromOccupants,
		MostPopularArea,
		GooseCheck,
	}

	public enum SearchLocation
	{
		None = 0,
		InItem = 1,
		InActivity = 2,
		InRoom = 3,
		InPlot = 4,
		InCampus = 5
	}
}
