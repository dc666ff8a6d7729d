namespace JALTETOR
{
	public class WidgetRoomPrestige : Widget
	{
		public override void Destroy()
		{
		}
	}
}
