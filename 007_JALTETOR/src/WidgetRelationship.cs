namespace JALTETOR
{
	public class WidgetRelationship : Widget
	{
		public override void Destroy()
		{
		}
	}
}
