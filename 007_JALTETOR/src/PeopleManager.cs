namespace JALTETOR
{
	/// <summary>
	/// The people of the campus, by job.
	/// </summary>
	public static class PeopleManager
	{
		public enum EPeopleJobs : ushort
		{
			Total,
		}
	}
}
