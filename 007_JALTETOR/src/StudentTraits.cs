using System.Collections.Generic;
using BELLENO.Core.Localisation;

namespace JALTETOR
{
	/// <summary>
	/// The traits a student's record may show: the public ones, which of them are hidden, and how
	/// each looks.
	/// </summary>
	public static class StudentTraits
	{
		public static readonly List<Trait> PublicTraits = new List<Trait>();

		public static bool IsHiddenTrait(Trait trait)
		{
			return trait.IsHidden;
		}

		/// <summary>
		/// The trait's look, and its description in the out parameter.
		/// </summary>
		public static UIData TraitUIData(Trait trait, out LocalisedString description, bool descriptions)
		{
			description = trait.Description;
			return trait.UIData;
		}
	}
}
