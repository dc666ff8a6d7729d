namespace JALTETOR
{
	public class WidgetClubItem : Widget
	{
		public override void Destroy()
		{
		}
	}
}
