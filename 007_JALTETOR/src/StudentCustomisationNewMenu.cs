namespace JALTETOR
{
	/// <summary>
	/// The menu that edits a student character's look: the kind of character and the one edited.
	/// </summary>
	public class StudentCustomisationNewMenu : MenuBase
	{
		public CustomisationSceneController.KoaType Type { get; private set; }

		public object Subject { get; private set; }

		public StudentCustomisableTarget Target { get; private set; }

		public void ChangeType(CustomisationSceneController.KoaType type, object subject)
		{
			Type = type;
			Subject = subject;
		}

		public void ChangeTarget(StudentCustomisableTarget target)
		{
			Target = target;
		}
	}
}
