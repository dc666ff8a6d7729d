namespace JALTETOR
{
	/// <summary>
	/// Rates of the estate's occupancy: how fast marketing raises a character's rating.
	/// </summary>
	public static class EstateOccupancyManager
	{
		public static float marketingPassiveRate;
	}
}
