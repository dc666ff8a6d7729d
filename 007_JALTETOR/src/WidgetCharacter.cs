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

		/// <summary> The record shown for an archived character; null for one at school. </summary>
		public PastStudentData PastData { get; private set; }

		public void Initialise(CharacterInstance character, PastStudentData pastData)
		{
			Initialise(character);
			PastData = pastData;
		}

		public override void Destroy()
		{
			Character = null;
			PastData = null;
			base.Destroy();
		}
	}
}
