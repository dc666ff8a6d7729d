/*
 * Defines a pastoral care status effect that adds an urgency, cure points and a buff effect for
 * the end of a session to the base data. Its names and icon come from a serialised lite
 * definition. It applies only to characters whose IsWallStatus is true and who also pass the base
 * validators.
 */
using BELLENO.Core.Localisation;
using BELLENO.Core.Logging;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
	public class CharacterStatusEffectDefinitionPastoralCare : CharacterStatusEffectBaseDefinition, IHasLiteDefinition, IValidateData
	{
		[SerializeField]
		private CharacterStatusEffectLiteDefinitionPastoralCare _liteDefinition;

		public float Urgency;

		public int CurePoints;

		public CharacterStatusEffectBaseDefinition EndOfSessionBuff;

		public override LocalisedString NameMale
		{
			get
			{
				// A new LocalisedString is built from the lite definition's ID and owner on every
				// read.
				return new LocalisedString(this._liteDefinition.NameMaleResourceID, this._liteDefinition.NameMaleResourceOwner);
			}
		}

		public override LocalisedString NameFemale
		{
			get
			{
				return new LocalisedString(this._liteDefinition.NameFemaleResourceID, this._liteDefinition.NameFemaleResourceOwner);
			}
		}

		public AssetReferenceAtlasedSprite Icon
		{
			get
			{
				// The icon comes from the lite definition, not from the base TooltipIconReference
				// field.
				return this._liteDefinition.IconReference;
			}
		}

		public override bool IsValidFor(CharacterInstance character)
		{
			// The && short-circuits, so the base validators are not run at all when IsWallStatus
			// is false.
			return character.IsWallStatus && base.IsValidFor(character);
		}

		public string ValidationText { get; set; }

		public LogLevel ValidationLevel { get; set; }

		/// <summary>
		/// Left empty, so data validation does no checks for this type.
		/// </summary>
		public void ValidateDataInternal(bool withRuntimeLog, UnityEngine.Object asset)
		{
		}

		string IHasLiteDefinition.DefinitionName
		{
			get
			{
				// Uses the Unity asset name as the definition name.
				return base.name;
			}
		}
	}
}
