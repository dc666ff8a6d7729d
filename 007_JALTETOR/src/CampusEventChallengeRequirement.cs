namespace JALTETOR
{
	/// <summary>
	/// One tier of a campus event's challenge and what completing it pays.
	/// </summary>
	public class CampusEventChallengeRequirement
	{
		public bool IsCompleted;

		public CampusEventChallengeReward Reward = new CampusEventChallengeReward();
	}
}
