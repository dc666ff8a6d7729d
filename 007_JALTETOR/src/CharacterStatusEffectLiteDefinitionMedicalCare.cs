/*
 * Holds the lightweight data of a medical-care status effect. This is its definition number, its
 * male and female localised names with key and owner shortcuts, and an icon given both as a direct
 * sprite and as an addressable reference.
 */
using System;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
	public class CharacterStatusEffectLiteDefinitionMedicalCare : ScriptableObjectWithID, IEquatable<CharacterStatusEffectDefinitionMedicalCare>, ILiteDefinition
	{
		public int DefinitionID;
		public LocalisedString LocalisedNameMale;
		public LocalisedString LocalisedNameFemale;
		public string NameMaleResourceID => LocalisedNameMale?.Key;
		public string NameMaleResourceOwner => LocalisedNameMale?.Owner;
		public string NameFemaleResourceID => LocalisedNameFemale?.Key;
		public string NameFemaleResourceOwner => LocalisedNameFemale?.Owner;
		public Sprite Icon;
		/// <summary>
		/// Unlike Icon, which loads with this asset, this only records an atlased sprite that must
		/// be loaded through Addressables before use.
		/// </summary>
		public AssetReferenceAtlasedSprite IconReference;

		public bool Equals(CharacterStatusEffectDefinitionMedicalCare other)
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
