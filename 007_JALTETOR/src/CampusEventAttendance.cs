namespace JALTETOR
{
	/// <summary>
	/// A campus event the students have attended.
	/// </summary>
	public class CampusEventAttendance
	{
		public int EventID;
	}
}
