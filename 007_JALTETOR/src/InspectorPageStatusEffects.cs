/*
 * Keeps a list of bullet-point widgets in step with a character's status effects. Update compares
 * the incoming effects and the character entity with those it cached last time. Only when
 * something differs does it recycle the old widgets and build one bullet per status id. Widgets
 * come from the inspector controller's bullet pool and go back through Recycle in Reset or
 * Destroy.
 */
using System;
using System.Collections.Generic;
using JALTETOR.UI;
using BELLENO;
using BELLENO.Core.Utils;
using Unity.Entities;
using UnityEngine;

namespace JALTETOR
{
	public class InspectorPageStatusEffects
	{
		/// <summary>
		/// Skips null or empty input. Update calls Reset first, so the cache holds only the latest
		/// set.
		/// </summary>
		private void CacheStatusEffects(IReadOnlyCollection<CharacterStatusEffectBaseDefinition> statusEffects)
		{
			if (!(statusEffects == null || statusEffects.Count == 0))
			{
				if (this._statusEffects == null)
				{
					this._statusEffects = new List<CharacterStatusEffectBaseDefinition>(statusEffects.Count);
				}
				this._statusEffects.AddRange(statusEffects);
			}
		}

		/// <summary>
		/// Dirty when nothing is cached and the incoming set is null or empty. Otherwise it is
		/// dirty on a null side or a count mismatch, or when items at the same index differ. A null
		/// on either side counts as a match, and other pairs match when their m_StatusIds compare
		/// equal with ==.
		/// </summary>
		private bool IsDirty(IReadOnlyCollection<CharacterStatusEffectBaseDefinition> statusEffects)
		{
			bool result;
			if (this._statusEffects == null && (statusEffects == null || statusEffects.Count == 0))
			{
				result = true;
			}
			else
			{
				result = this._statusEffects == null || statusEffects == null || this._statusEffects.Count != statusEffects.Count || !Util.AreItemsAtSameIndexEqual(this._statusEffects, statusEffects, (CharacterStatusEffectBaseDefinition k, CharacterStatusEffectBaseDefinition v) => k == null || v == null || (k != null && v != null && k.m_StatusIds == v.m_StatusIds));
			}
			return result;
		}

		private void AddBulletPoint(Transform root, int index, string name, string description)
		{
			WidgetBulletPoint widgetAtIndex = root.GetWidgetAtIndex(index, this.prefabPool);
			TooltipConfig tooltip = new TooltipConfig
			{
				LocalisedContent = description
			};
			widgetAtIndex.Set(name, false, tooltip);
			if (this._bulletPoints == null)
			{
				this._bulletPoints = new List<WidgetBulletPoint>();
			}
			this._bulletPoints.Add(widgetAtIndex);
		}

		public bool Update(Transform root, CharacterInstance character, IReadOnlyCollection<CharacterStatusEffectBaseDefinition> statusEffects)
		{
			bool result;
			// Returns early when the effects match the cache and the character is the same entity.
			// It returns true only when bullets were rebuilt.
			if (!this.IsDirty(statusEffects) && this._lastCharacter == character.Entity)
			{
				result = false;
			}
			else
			{
				this.Reset();
				this._lastCharacter = character.Entity;
				// After Reset, a null or empty set leaves no bullets and returns false.
				if (statusEffects == null || statusEffects.Count <= 0)
				{
					result = false;
				}
				else
				{
					this.CacheStatusEffects(statusEffects);
					int bulletIndex = 0;
					// bulletIndex keeps counting across definitions, so two definitions holding 2
					// and 3 ids fill slots 0 to 4.
					foreach (CharacterStatusEffectBaseDefinition characterStatusEffectBaseDefinition in statusEffects)
					{
						foreach (string statusId in characterStatusEffectBaseDefinition.m_StatusIds)
						{
							string defaultString = LocalisationExtensions.GetDefaultString(LocaKeys.CharacterStatusEffect(statusId));
							string defaultString2 = LocalisationExtensions.GetDefaultString(LocaKeys.CharacterStatusEffectTooltip(statusId));
							this.AddBulletPoint(root, bulletIndex, defaultString, defaultString2);
							bulletIndex++;
						}
					}
					result = true;
				}
			}
			return result;
		}

		public void Reset()
		{
			if (this._bulletPoints != null)
			{
				foreach (WidgetBulletPoint widgetBulletPoint in this._bulletPoints)
				{
					widgetBulletPoint.Recycle();
				}
				this._bulletPoints.Clear();
			}
			if (this._statusEffects != null)
			{
				this._statusEffects.Clear();
			}
		}

		/// <summary>
		/// Unlike Reset, this leaves the cached effects in place.
		/// </summary>
		public void Destroy()
		{
			if (this._bulletPoints != null)
			{
				foreach (WidgetBulletPoint widgetBulletPoint in this._bulletPoints)
				{
					widgetBulletPoint.Recycle();
				}
				this._bulletPoints.Clear();
			}
		}

		/// <summary>
		/// Returns null when the index is out of range or no bullets exist yet.
		/// </summary>
		public WidgetBulletPoint GetItemAtIndex(int index)
		{
			WidgetBulletPoint result;
			if (this._bulletPoints != null && index >= 0 && index < this._bulletPoints.Count)
			{
				result = this._bulletPoints[index];
			}
			else
			{
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Looked up from the controller on every access.
		/// </summary>
		private PrefabPool prefabPool
		{
			get
			{
				return ManagerRegistry.Get<InspectorMenuController>().bulletPointPrefabPool;
			}
		}

		private List<WidgetBulletPoint> _bulletPoints;

		private List<CharacterStatusEffectBaseDefinition> _statusEffects;

		private PrefabPool _prefabPool;

		private Entity _lastCharacter;
	}
}
