namespace JALTETOR
{
	public class WidgetAssignmentMissingItems : Widget
	{
		public override void Destroy()
		{
		}
	}
}
