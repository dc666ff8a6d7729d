namespace JALTETOR
{
	public class WidgetActivityRelationship : Widget
	{
		public string Reason { get; private set; }

		public void Initialise(string reason)
		{
			Reason = reason;
		}

		public override void Destroy()
		{
		}
	}
}
