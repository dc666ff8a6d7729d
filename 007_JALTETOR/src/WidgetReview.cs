namespace JALTETOR
{
	public class WidgetReview : Widget
	{
		public override void Destroy()
		{
		}
	}
}
