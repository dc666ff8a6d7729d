namespace JALTETOR
{
	public class WidgetCourseProgress : Widget
	{
		public StudentInstance Student { get; private set; }

		/// <summary>
		/// Shows the student's course progress, then hands the widget to onInitialised.
		/// </summary>
		public void Initialise(StudentInstance student, System.Action<WidgetCourseProgress> onInitialised)
		{
			Student = student;
			onInitialised?.Invoke(this);
		}

		public override void Destroy()
		{
		}
	}
}
