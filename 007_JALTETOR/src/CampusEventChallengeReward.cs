namespace JALTETOR
{
	public class CampusEventChallengeReward
	{
		public int CashReward;

		public int KudoshReward;
	}
}
