namespace JALTETOR
{
	public class WidgetStaffAtItem : Widget
	{
		public override void Destroy()
		{
		}
	}
}
