namespace JALTETOR
{
	/// <summary>
	/// A character in the centre of the player's view: steered directly or through the menus, with
	/// the name and subtitle its nameplate shows.
	/// </summary>
	public class CenterCharacter
	{
		public enum InputState
		{
			MenuNormal,
			Controllable
		}

		public class Profile
		{
			public string VisibleName;

			public string GetVisibleName() => VisibleName;
		}

		public InputState inputState { get; private set; }

		public Profile profile { get; } = new Profile();

		public string SubTitle;

		public void SetInputState(InputState state)
		{
			inputState = state;
		}

		/// <summary>
		/// A nameplate is shown for a character with a name to show.
		/// </summary>
		public bool CanShowNameplate(out string name)
		{
			name = profile.GetVisibleName();
			return !string.IsNullOrEmpty(name);
		}

		public string GetCharacterSubTitle() => SubTitle;
	}
}
