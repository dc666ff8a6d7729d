namespace JALTETOR
{
	public class WidgetQueueManagement : Widget
	{
		public override void Destroy()
		{
		}
	}
}
