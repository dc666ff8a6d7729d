/*
 * Defines a concrete status effect whose male and female names are built from resource IDs and
 * owners kept in a serialised lite definition. All other data and behaviour come from the base
 * class.
 */
using BELLENO.Core.Localisation;
using BELLENO.Core.Logging;
using BELLENO.Core.Utils;
using UnityEngine;

namespace JALTETOR
{
	public class CharacterStatusEffectDefinition : CharacterStatusEffectBaseDefinition, IHasLiteDefinition, IValidateData
	{
		[SerializeField]
		private CharacterStatusEffectLiteDefinition _liteDefinition;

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
