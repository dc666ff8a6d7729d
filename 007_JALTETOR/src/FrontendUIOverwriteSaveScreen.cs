/*
 * Lists the save slots when a new game must take over an existing save. Slots are wired as on the
 * load screen, but both the new-game and delete callbacks start a new game, and existing saves
 * show their details with the new-game controls. Taking over a slot deletes its local story save
 * and then opens the parent menu's new-game flow.
 */
using System;
using JALTETOR.Save;
using BELLENO.Core.UI;
using UnityEngine;
using Object = UnityEngine.Object;

namespace JALTETOR
{
	public class FrontendUIOverwriteSaveScreen : FrontendUISaveMenu
	{
		public void OpenMenu(FrontendUI parentMenu, SaveSystem saveSystem, bool setInitialFocus = true)
		{
			base.OpenMenu(parentMenu);
			RefreshSlots(saveSystem, setInitialFocus);
		}

		public void RefreshSlots(SaveSystem saveSystem, bool setInitialFocus = true)
		{
			for (var i = 0; i < _slots.Length; ++i)
			{
				var leftNavigation = i > 0 ? _slots[i - 1] : (UINavigationFocus)_slots[_slots.Length - 1];
				var rightNavigation = i < _slots.Length - 1 ? _slots[i + 1] : (UINavigationFocus)_slots[0];

				_slots[i].Setup(this, i, _slots[i < 2 ? _slots.Length - 2 + i : i - 2], _slots[i >= _slots.Length - 2 ? i + 2 - _slots.Length : i + 2], StartNewGameInSaveSlot, null, StartNewGameInSaveSlot, leftNavigation, rightNavigation);
			}

			_slots[0].RefreshNavigation();

			var numberOfExistingSaves = GetNumberOfExistingSlots();
			for (var i = 0; i < numberOfExistingSaves; ++i)
			{
				_slots[i].SetupForOverwriteSave(saveSystem.GetSaveHeader(i));
			}

			// Every slot past the existing saves is set to empty, with no Cleanup before it.
			for (var i = numberOfExistingSaves; i < _slots.Length; ++i)
			{
				_slots[i].SetupForEmptySlot();
			}

			if (setInitialFocus)
			{
				foreach (var slot in _slots)
				{
					if (slot.IsEmptySlot)
					{
						continue;
					}

					SetFocus(slot.ActiveLowerButton);
					break;
				}
			}
		}

		public override int GetNumberOfExistingSlots()
		{
			return SaveSystem.GetNumberOfExistingSlots();
		}

		private void StartNewGameInSaveSlot(int saveSlotIndex)
		{
			if (!_parentMenu)
			{
				CloseMenu();
				return;
			}

			// Find the save slot and remove it (as this is what we will be taking over)
			var slotGuids = SaveSystem.GetAllSlotGuids(StoryProgression.StorySaveName);
			// The index picks the guid at the same position in the story save's guid list. An
			// out-of-range index removes nothing, and a new game still opens, in slot 0.
			if (saveSlotIndex >= 0 && saveSlotIndex < slotGuids.Count)
			{
				var saveGuid = slotGuids[saveSlotIndex];
				SaveSystem.RemoveSaveSlot(StoryProgression.StorySaveName, Save.SaveSystem.SaveLocation.Local, new[] { saveGuid });
			}

			// Choosing to "overwrite" a save actually means deleting the old and then starting a new:
			_parentMenu.OpenNewGame(0);
		}
	}
}
