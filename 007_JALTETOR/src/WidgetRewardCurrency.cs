namespace JALTETOR
{
	public class WidgetRewardCurrency : WidgetReward
	{
	}
}
