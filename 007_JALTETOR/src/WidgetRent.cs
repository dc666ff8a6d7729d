namespace JALTETOR
{
	public class WidgetRent : Widget
	{
		public override void Destroy()
		{
		}
	}
}
