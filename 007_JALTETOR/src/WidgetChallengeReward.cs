namespace JALTETOR
{
	public class WidgetChallengeReward : Widget
	{
		public override void Destroy()
		{
		}
	}
}
