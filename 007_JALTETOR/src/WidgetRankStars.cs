namespace JALTETOR
{
	public class WidgetRankStars : Widget
	{
		public override void Destroy()
		{
		}
	}
}
