namespace JALTETOR
{
	public class WidgetRewardUnlock : WidgetReward
	{
	}
}
