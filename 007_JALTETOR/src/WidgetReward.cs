namespace JALTETOR
{
	public class WidgetReward : Widget
	{
		public override void Destroy()
		{
		}
	}
}
