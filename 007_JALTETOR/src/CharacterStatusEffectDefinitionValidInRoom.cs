/*
 * Declares a status-effect definition that stores room data in two forms: integer identifiers, and
 * direct room definition references in an obsolete field. It also keeps a serialized
 * lite-definition link and in-memory validation text and level.
 */
using System;
using System.Runtime.CompilerServices;
using BELLENO.Core.Localisation;
using BELLENO.Core.Logging;
using BELLENO.Core.Utils;
using UnityEngine;

namespace JALTETOR
{
	public class CharacterStatusEffectDefinitionValidInRoom : CharacterStatusEffectBaseDefinition, IHasLiteDefinition, IValidateData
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

		[SerializeField]
		private CharacterStatusEffectLiteDefinitionValidInRoom _liteDefinition;
		public int[] ValidRooms;
		/// <summary>
		/// The attribute only makes the compiler warn where code uses the field. As a public field,
		/// Unity still serializes this array into the asset.
		/// </summary>
		[Obsolete]
		public RoomDefinition[] _validRooms;

		public LogLevel ValidationLevel { get; set; }

		public void ValidateDataInternal(bool withRuntimeLog, UnityEngine.Object asset)
		{
		}

		public CharacterStatusEffectDefinitionValidInRoom() { }

		[SpecialName]
		private string GetDisplayName()
		{
			return null;
		}
	}
}
