namespace JALTETOR
{
	public class WidgetCampusEvent : Widget
	{
		public override void Destroy()
		{
		}
	}
}
