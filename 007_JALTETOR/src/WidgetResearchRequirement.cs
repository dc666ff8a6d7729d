namespace JALTETOR
{
	public class WidgetResearchRequirement : Widget
	{
		public override void Destroy()
		{
		}
	}
}
