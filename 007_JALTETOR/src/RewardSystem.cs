namespace JALTETOR
{
	/// <summary>
	/// Told of the rewards the career hands out, each with the reason it was given.
	/// </summary>
	public class RewardSystem
	{
		public void WormsAdded(string reason)
		{
		}

		public void ChallengePointsAdded(string reason, int points)
		{
		}
	}
}
