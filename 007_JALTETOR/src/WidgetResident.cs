namespace JALTETOR
{
	public class WidgetResident : Widget
	{
		public override void Destroy()
		{
		}
	}
}
