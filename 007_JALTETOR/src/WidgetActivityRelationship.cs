namespace JALTETOR
{
	public class WidgetActivityRelationship : Widget
	{
		public override void Destroy()
		{
		}
	}
}
