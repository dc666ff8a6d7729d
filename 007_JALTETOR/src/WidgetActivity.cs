namespace JALTETOR
{
	public class WidgetActivity : Widget
	{
		public override void Destroy()
		{
		}
	}
}
