namespace JALTETOR
{
	public class WidgetRoomCapacity : Widget
	{
		public override void Destroy()
		{
		}
	}
}
