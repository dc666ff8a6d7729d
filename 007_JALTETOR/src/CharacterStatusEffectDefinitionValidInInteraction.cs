/*
 * Declares a status-effect definition whose saved data is a link to its lite counterpart and an
 * array of integer interaction identifiers. It also carries a settable validation text and log
 * level for the data-validation interface.
 */
using System;
using System.Runtime.CompilerServices;
using BELLENO.Core.Localisation;
using BELLENO.Core.Logging;
using BELLENO.Core.Utils;
using UnityEngine;

namespace JALTETOR
{
	public class CharacterStatusEffectDefinitionValidInInteraction : CharacterStatusEffectBaseDefinition, IHasLiteDefinition, IValidateData
	{
		public override LocalisedString NameMale
		{
			get
			{
				return default(LocalisedString);
			}
		}

		public override LocalisedString NameFemale
		{
			get
			{
				return default(LocalisedString);
			}
		}

		public override bool HasFinished(float startTime, float timeNow, CharacterInstance character)
		{
			return default(bool);
		}

		/// <summary>
		/// Unity does not serialize auto-properties, so this text and the level below are not
		/// stored in the asset and exist only in memory.
		/// </summary>
		public string ValidationText { get; set; }

		[SerializeField]
		private CharacterStatusEffectLiteDefinitionValidInInteraction _liteDefinition;
		public int[] ValidInteractions;

		public LogLevel ValidationLevel { get; set; }

		public void ValidateDataInternal(bool withRuntimeLog, UnityEngine.Object asset)
		{
		}

		public CharacterStatusEffectDefinitionValidInInteraction() { }

		[SpecialName]
		private string GetDisplayName()
		{
			return null;
		}
	}
}
