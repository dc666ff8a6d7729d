namespace JALTETOR
{
	public class WidgetSlider : Widget
	{
		public override void Destroy()
		{
		}
	}
}
