namespace JALTETOR
{
	public class WidgetRoomAttributes : Widget
	{
		public override void Destroy()
		{
		}
	}
}
