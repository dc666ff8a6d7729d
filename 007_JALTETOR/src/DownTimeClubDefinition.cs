namespace JALTETOR
{
	/// <summary>
	/// A club run in the students' free time: its name, the time it starts, its places and how
	/// many free places are left, and how many more times it may be cancelled.
	/// </summary>
	public class DownTimeClubDefinition
	{
		public string ClubName;
		public int ClubTimeStart;
		public int TotalPlaces;
		public int CurrentFreePlaces;
		public int TimesToCancell;
	}
}
