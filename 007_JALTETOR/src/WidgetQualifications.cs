namespace JALTETOR
{
	public class WidgetQualifications : Widget
	{
		public override void Destroy()
		{
		}

		/// <summary> The qualification widgets under this one, in order. </summary>
		public WidgetQualificationUI[] GetQualificationWidgets()
		{
			return GetComponentsInChildren<WidgetQualificationUI>(true);
		}
	}
}
