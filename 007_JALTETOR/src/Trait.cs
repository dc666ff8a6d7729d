using BELLENO.Core.Localisation;

namespace JALTETOR
{
	/// <summary>
	/// A trait kept in an archived student's record, with the icon and text the inspector shows for it.
	/// </summary>
	public class Trait
	{
		public UIData UIData = new UIData();

		public LocalisedString Description;

		public bool IsHidden;
	}
}
