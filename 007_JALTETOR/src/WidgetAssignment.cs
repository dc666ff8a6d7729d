namespace JALTETOR
{
	public class WidgetAssignment : Widget
	{
		public override void Destroy()
		{
		}
	}
}
