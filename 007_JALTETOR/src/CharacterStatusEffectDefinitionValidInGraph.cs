/*
 * Declares a status-effect definition whose saved data is a link to its lite counterpart and an
 * array of integer graph identifiers. It also carries a settable validation text and log level
 * alongside the data-validation method.
 */
using System;
using System.Runtime.CompilerServices;
using BELLENO.Core.Localisation;
using BELLENO.Core.Logging;
using BELLENO.Core.Utils;
using UnityEngine;

namespace JALTETOR
{
	public class CharacterStatusEffectDefinitionValidInGraph : CharacterStatusEffectBaseDefinition, IHasLiteDefinition, IValidateData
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

		public string ValidationText { get; set; }

		/// <summary>
		/// Unity serializes a private field only when it carries this attribute, so the lite asset
		/// link is saved with the definition.
		/// </summary>
		[SerializeField]
		private CharacterStatusEffectLiteDefinitionValidInGraph _liteDefinition;
		public int[] Graphs;

		public LogLevel ValidationLevel { get; set; }

		public void ValidateDataInternal(bool withRuntimeLog, UnityEngine.Object asset)
		{
		}

		public CharacterStatusEffectDefinitionValidInGraph() { }

		[SpecialName]
		private string GetDisplayName()
		{
			return null;
		}
	}
}
