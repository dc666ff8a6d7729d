namespace JALTETOR
{
	public class WidgetRoomCapacityWarning : Widget
	{
		public override void Destroy()
		{
		}
	}
}
