/*
 * Holds the lightweight data of a patient-treatment status effect. This is its definition number,
 * its male and female localised names with key and owner shortcuts that return null on a missing
 * name, and an icon held both directly and by addressable reference.
 */
using System;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
	public class CharacterStatusEffectLiteDefinitionPatientTreatment : ScriptableObjectWithID, IEquatable<CharacterStatusEffectDefinitionPatientTreatment>, ILiteDefinition
	{
		public int DefinitionID;
		public LocalisedString LocalisedNameMale;
		public LocalisedString LocalisedNameFemale;
		public string NameMaleResourceID => LocalisedNameMale?.Key;
		public string NameMaleResourceOwner => LocalisedNameMale?.Owner;
		public string NameFemaleResourceID => LocalisedNameFemale?.Key;
		public string NameFemaleResourceOwner => LocalisedNameFemale?.Owner;
		public Sprite Icon;
		public AssetReferenceAtlasedSprite IconReference;

		/// <summary>
		/// Compares against the full patient-treatment definition type, not against another lite
		/// asset.
		/// </summary>
		public bool Equals(CharacterStatusEffectDefinitionPatientTreatment other)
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
