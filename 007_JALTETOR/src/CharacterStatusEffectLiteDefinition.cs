/*
 * Holds the lightweight data of a status effect: its definition number and its male and female
 * localised names, with shortcuts to each name's key and owner.
 */
using System;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;

namespace JALTETOR
{
	public class CharacterStatusEffectLiteDefinition : ScriptableObjectWithID, IEquatable<CharacterStatusEffectDefinition>, ILiteDefinition
	{
		public int DefinitionID;
		public LocalisedString LocalisedNameMale;
		public LocalisedString LocalisedNameFemale;
		/// <summary>
		/// If LocalisedNameMale is null, both male getters yield null rather than throwing, and the
		/// same holds for the female pair.
		/// </summary>
		public string NameMaleResourceID => LocalisedNameMale?.Key;
		public string NameMaleResourceOwner => LocalisedNameMale?.Owner;
		public string NameFemaleResourceID => LocalisedNameFemale?.Key;
		public string NameFemaleResourceOwner => LocalisedNameFemale?.Owner;

		public bool Equals(CharacterStatusEffectDefinition other)
		{
			return default(bool);
		}

		int ILiteDefinition.DefinitionID
		{
			get
			{
				return default(int);
			}
			set
			{
			}
		}
	}
}
