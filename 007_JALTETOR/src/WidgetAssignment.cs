namespace JALTETOR
{
	public class WidgetAssignment : Widget
	{
		public StudentInstance Student { get; private set; }

		public float Grade { get; private set; }

		public bool Animate { get; private set; }

		public void Initialise(StudentInstance student, float grade, bool animate)
		{
			Student = student;
			Grade = grade;
			Animate = animate;
		}

		public override void Destroy()
		{
		}
	}
}
