/*
 * Holds the shared data and behaviour for status effect assets that can be placed on characters:
 * text chosen by sex, tooltip art, timing and HUD flags, validators, modifiers and a list of
 * effects it excludes. Subclasses supply the name strings. IsValidFor checks every validator in
 * order, while GetName and GetDescription fall back to the male text for any sex other than Male
 * or Female.
 */
using System.Linq;
using BELLENO.Core;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
	public abstract class CharacterStatusEffectBaseDefinition : ScriptableObjectWithID, ICharacterModifierContainer
	{
		public LocalisedString DescriptionMale;

		public LocalisedString DescriptionFemale;

		public Sprite TooltipIcon;

		public AssetReferenceAtlasedSprite TooltipIconReference;

		public LocalisedString EffectMale;

		public LocalisedString EffectFemale;

		public Severity Severity;

		public string DisplayName => NameMale;

		public bool RemoveWhenInterrupted;

		public bool DisplayInHUD;

		public float Duration;

		public string[] m_StatusIds;

		[SerializeReference]
		public CharacterStatusEffectVaidator[] Validators;

		public JALTETOR.UI.ETypeOfEffect EffectType;

		[SerializeReference]
		public CharacterModifier[] Modifiers;

		[SerializeField]
		private CharacterStatusEffectBaseDefinition[] _mutuallyExclusive;

		public abstract LocalisedString NameMale { get; }

		public abstract LocalisedString NameFemale { get; }

		/// <summary>
		/// This base version never reports the effect as finished, whatever the times or character;
		/// subclasses override it to end an effect.
		/// </summary>
		public virtual bool HasFinished(float startTime, float timeNow, CharacterInstance character)
		{
			return false;
		}

		/// <summary>
		/// A null Validators array counts as no conditions, so the effect is valid; the loop
		/// returns false at the first validator that rejects the character.
		/// </summary>
		public virtual bool IsValidFor(CharacterInstance character)
		{
			if (this.Validators != null)
			{
				for (int i = 0; i < this.Validators.Length; i++)
				{
					if (!this.Validators[i].IsValidFor(character))
					{
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Only this asset's list is searched, so exclusion is one-way: A listing B does not make B
		/// exclude A unless B also lists A.
		/// </summary>
		public bool IsMutuallyExclusive(CharacterStatusEffectBaseDefinition statusEffect)
		{
			return Enumerable.Contains<CharacterStatusEffectBaseDefinition>(this._mutuallyExclusive, statusEffect);
		}

		public int GetID()
		{
			return base.ID;
		}

		public CharacterModifier[] GetCharacterModifiers()
		{
			return this.Modifiers;
		}

		public string GetCharacterModifierContainerDisplayName()
		{
			// Builds text like "3 (Name)" from the manager's count for this container followed by
			// the localised male name.
			return Singleton<SimulationMechanismManager>.Instance.GetCount(this) + " (" + this.NameMale.GetLocalisedString() + ")";
		}

		public LocalisedString GetName(ESex sex)
		{
			LocalisedString result;
			switch (sex)
			{
				case ESex.Male:
				{
					result = this.NameMale;
					return result;
				}
				case ESex.Female:
				{
					result = this.NameFemale;
					return result;
				}
			}
			// Any ESex value other than Male or Female falls through to the male name.
			result = this.NameMale;
			return result;
		}

		public LocalisedString GetDescription(ESex sex)
		{
			LocalisedString result;
			switch (sex)
			{
				case ESex.Male:
				{
					result = this.DescriptionMale;
					return result;
				}
				case ESex.Female:
				{
					result = this.DescriptionFemale;
					return result;
				}
			}
			// As with names, any other ESex value gets the male description.
			result = this.DescriptionMale;
			return result;
		}
	}
}
