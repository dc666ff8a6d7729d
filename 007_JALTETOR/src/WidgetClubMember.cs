namespace JALTETOR
{
	public class WidgetClubMember : Widget
	{
		public override void Destroy()
		{
		}
	}
}
