namespace JALTETOR
{
	public class WidgetCourseProgress : Widget
	{
		public override void Destroy()
		{
		}
	}
}
