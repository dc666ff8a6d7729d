namespace JALTETOR
{
	public class WidgetQualifications : Widget
	{
		public override void Destroy()
		{
		}

		/// <summary> Binds every qualification widget to the staff member. </summary>
		public void Init(StaffInstance staff)
		{
			foreach (WidgetQualificationUI widget in GetQualificationWidgets())
			{
				widget.Init(staff);
			}
		}

		/// <summary> The qualification widgets under this one, in order. </summary>
		public WidgetQualificationUI[] GetQualificationWidgets()
		{
			return GetComponentsInChildren<WidgetQualificationUI>(true);
		}
	}
}
