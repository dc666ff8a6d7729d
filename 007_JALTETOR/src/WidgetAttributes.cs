namespace JALTETOR
{
	public class WidgetAttributes : Widget
	{
		public override void Destroy()
		{
		}
	}
}
