using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// The player's records of the students' campus life: the campus events they have attended.
	/// </summary>
	public class StudentData
	{
		public List<CampusEventAttendance> CampusEventAttendances = new List<CampusEventAttendance>();

		public bool IsFirstTimeBookingEvent(int eventID)
		{
			return !CampusEventAttendances.Exists(attendance => attendance.EventID == eventID);
		}
	}
}
