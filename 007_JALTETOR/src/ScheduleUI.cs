using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// The schedule screen's view of the staff tours running for the staff shown.
	/// </summary>
	public static class ScheduleUI
	{
		public static readonly List<ChallengeInstance_StaffOnTour> OnTourStaffChallenges = new List<ChallengeInstance_StaffOnTour>();

		public static void SetOnTourStaffChallenges(List<ChallengeInstance_StaffOnTour> challenges)
		{
			OnTourStaffChallenges.Clear();
			OnTourStaffChallenges.AddRange(challenges);
		}
	}
}
