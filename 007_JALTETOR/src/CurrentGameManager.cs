using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// The game being played: the staff tour challenges running in it.
	/// </summary>
	public class CurrentGameManager
	{
		public static CurrentGameManager Instance { get; set; } = new CurrentGameManager();

		public readonly List<ChallengeInstance_StaffOnTour> CurrentStaffOnTourChallenges = new List<ChallengeInstance_StaffOnTour>();
	}
}
