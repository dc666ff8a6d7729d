namespace JALTETOR
{
	/// <summary>
	/// The rewards a campus event gives.
	/// </summary>
	public class CampusEventRewardSet
	{
		public CampusEventReward[] CampusEventRewards;
	}
}
