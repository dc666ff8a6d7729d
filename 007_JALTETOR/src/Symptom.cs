namespace JALTETOR
{
	/// <summary>
	/// A symptom or mindset a character shows: how it interrupts them, how much it weighs against
	/// others and the HUD icon it is shown with.
	/// </summary>
	public class Symptom
	{
		public string ID;

		public _InterruptBehaviour interruptBehaviour;

		/// <summary> Whether it replaces the break idle of an active disease. </summary>
		public bool replaceBreakIdle;

		/// <summary> Whether it replaces the wellbeing mindset when it is the favourite one. </summary>
		public bool replacesWellbeingMindset;

		public float IconWeight;

		public float weight;

		public string iconHudPath;

		public bool HasIconHud() => !string.IsNullOrEmpty(iconHudPath);

		/// <summary> The key of the HUD icon; the same for every look. </summary>
		public string GetIconHudPath(CharacterAppearance look) => iconHudPath;
	}
}
