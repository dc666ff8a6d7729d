namespace JALTETOR
{
	public class WidgetRelationship : Widget
	{
		public StudentInstance Student { get; private set; }

		public Relationship Relationship { get; private set; }

		public void Initalise(StudentInstance student, Relationship relationship)
		{
			Student = student;
			Relationship = relationship;
		}

		public override void Destroy()
		{
		}
	}
}
