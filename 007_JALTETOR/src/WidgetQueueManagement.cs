namespace JALTETOR
{
	public class WidgetQueueManagement : Widget
	{
		public StudentInstance Student { get; private set; }

		public float Value { get; private set; }

		public float Offset { get; private set; }

		public void Initialise(StudentInstance student, float value, float offset)
		{
			Student = student;
			Value = value;
			Offset = offset;
		}

		public override void Destroy()
		{
		}
	}
}
