namespace JALTETOR
{
	public class WidgetArtefact : Widget
	{
		public override void Destroy()
		{
		}
	}
}
