namespace JALTETOR
{
	/// <summary>
	/// The accommodation add-on's entry points from the student inspector.
	/// </summary>
	public static class AccommodationDLC
	{
		public static void OnSelectAccomodation(StudentInstance student)
		{
		}
	}
}
