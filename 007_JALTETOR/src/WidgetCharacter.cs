namespace JALTETOR
{
	/// <summary>
	/// Inspector element showing one character.
	/// </summary>
	public class WidgetCharacter : Widget
	{
		/// <summary> The character shown. </summary>
		public CharacterInstance Character { get; private set; }

		public void Initialise(CharacterInstance character)
		{
			Character = character;
		}

		public override void Destroy()
		{
			Character = null;
			base.Destroy();
		}
	}
}
