namespace JALTETOR
{
	public class WidgetQualificationWithDescriptionUI : Widget
	{
		public override void Destroy()
		{
		}
	}
}
