namespace JALTETOR
{
	/// <summary>
	/// A reward of a campus event and how the reward widget shows it.
	/// </summary>
	public class CampusEventReward
	{
		public WidgetTextWithIcon.Data RewardGFXSimpleData;
	}
}
