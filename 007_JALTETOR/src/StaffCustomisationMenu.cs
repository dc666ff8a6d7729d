namespace JALTETOR
{
	/// <summary>
	/// The menu that edits a staff character's look: the kind of character and the one edited.
	/// </summary>
	public class StaffCustomisationMenu : MenuBase
	{
		public CustomisationSceneController.KoaType Type { get; private set; }

		public object Subject { get; private set; }

		public StaffCustomisableTarget Target { get; private set; }

		public void ChangeType(CustomisationSceneController.KoaType type, object subject)
		{
			Type = type;
			Subject = subject;
		}

		public void ChangeTarget(StaffCustomisableTarget target)
		{
			Target = target;
		}
	}
}
