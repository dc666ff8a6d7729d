namespace JALTETOR
{
	public class WidgetResearch : Widget
	{
		public override void Destroy()
		{
		}
	}
}
