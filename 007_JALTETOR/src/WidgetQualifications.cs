namespace JALTETOR
{
	public class WidgetQualifications : Widget
	{
		public override void Destroy()
		{
		}
	}
}
