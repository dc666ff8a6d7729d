/*
 * A reward that unlocks a campus event through the campus unlockable system and locks it again on
 * Unapply, keyed by the event's definition ID. Its unlock getters resolve the title, description
 * and action text by trying the optional UnlockableName first, then the event's own data, then a
 * shared localised default.
 */
using System;
using BELLENO.Core;
using BELLENO.Core.Audio;
using Unity.Entities;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
	public partial class RewardCampusEvent : IRewardUnlockItem, IReward
	{
		[SerializeField]
		private bool _displayInHUD = false;

		[SerializeField]
		private bool _displayNotification = true;

		[SerializeField]
		private UnlockableName _isUnlockedUnlockableName;

		[SerializeField]
		private CampusEventLiteDefinition _campusEvent;

		public bool DisplayInHUD => _displayInHUD;

		public CampusEventLiteDefinition CampusEventLiteDef => _campusEvent;

		public AssetReferenceAtlasedSprite Icon => _campusEvent.IconReference;

		public string DisplayText => _campusEvent.LocalisedName.GetLocalisedString();

		public string TypeText => "Campus Event";

		/// <summary>
		/// Exposed for callers only; Apply decides on the popup from its showUnlockNotification
		/// argument, not from this flag.
		/// </summary>
		public bool DisplayNotification => _displayNotification;

		public bool Apply(Entity giver, Metagame metagame, bool showUnlockNotification)
		{
			metagame.CampusUnlockableSystem.UnlockCampusEventLite(CampusEventLiteDef.DefinitionID);
			if (showUnlockNotification)
			{
				AssetReferenceAtlasedSprite icon = Icon;
				// The popup body is the event's unlock description when set, and otherwise its
				// name.
				string popupBody = (_campusEvent.UnlockDescription.IsEmpty ? _campusEvent.LocalisedName.GetLocalisedString() : _campusEvent.UnlockDescription.GetLocalisedString());
				string unlockedTitle = GetUnlockedTitle();
				UnlockableType type = UnlockableType.CampusEvent;
				// The popup receives OnUnlockedAction as its action, which opens the tablet's
				// calendar tab without a fade.
				Action action2 = () => OnUnlockedAction();
				metagame.RewardSystem.DisplayRewardUnlockPopup(null, icon, unlockedTitle, popupBody, type, null, action2);
			}
			return true;
		}

		public void Unapply(Entity taker, Metagame metagame)
		{
			metagame.CampusUnlockableSystem.LockCampusEventLite(CampusEventLiteDef.DefinitionID);
		}

		public string GetUnlockedTitle()
		{
			// A missing UnlockableName, or unlock text that is null or whitespace, falls through
			// to the generic new-campus-event title; on success the text is localised twice.
			if (_isUnlockedUnlockableName != null && !string.IsNullOrWhiteSpace(_isUnlockedUnlockableName.IsUnlockedText.GetLocalisedString()))
			{
				return _isUnlockedUnlockableName.IsUnlockedText.GetLocalisedString();
			}
			return Localisation.NEW_CAMPUS_EVENT.GetLocalisedString();
		}

		public AssetReferenceAtlasedSprite GetUnlockedIcon()
		{
			return _campusEvent.IconReference;
		}

		public string GetUnlockedDescription()
		{
			// This is a three-step fallback: the UnlockableName description, then the event's
			// unlock description, then the event's name.
			if (_isUnlockedUnlockableName != null && !string.IsNullOrWhiteSpace(_isUnlockedUnlockableName.Description.GetLocalisedString()))
			{
				return _isUnlockedUnlockableName.Description.GetLocalisedString();
			}
			if (!_campusEvent.UnlockDescription.IsEmpty)
			{
				return _campusEvent.UnlockDescription.GetLocalisedString();
			}
			return _campusEvent.LocalisedName.GetLocalisedString();
		}

		public string GetUnlockedAction()
		{
			if (_isUnlockedUnlockableName != null && !string.IsNullOrWhiteSpace(_isUnlockedUnlockableName.UnlockItemTopicName))
			{
				return _isUnlockedUnlockableName.UnlockItemTopicName;
			}
			return Localisation.TABLET_SUITE_FUNCTIONS_CAMPUS_CALENDAR.GetLocalisedString();
		}

		public void OnUnlockedAction()
		{
			TabletManager.EnableTab(TabletSceneUI.TabType.Calendar, fade: false);
		}
	}
}
