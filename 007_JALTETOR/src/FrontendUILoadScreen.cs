/*
 * Lists the save slots for loading a game. Opening it stores the parent front-end menu, then
 * RefreshSlots wires every slot's neighbours and callbacks, fills the first slots from save
 * headers and resets the rest to empty. Continue and delete go to caller-supplied callbacks, while
 * a new game is passed to the parent menu.
 */
using System;
using BELLENO.Core.UI;
using UnityEngine;
using Object = UnityEngine.Object;

namespace JALTETOR
{
	public class FrontendUILoadScreen : FrontendUISaveMenu
	{
		public void OpenMenu(FrontendUI parentMenu, Save.SaveSystem saveSystem, Action<int> onContinueSaveSlot, Action<int> onDeleteSaveSlot, bool setInitialFocus = true)
		{
			base.OpenMenu(parentMenu);
			RefreshSlots(saveSystem, onContinueSaveSlot, onDeleteSaveSlot, setInitialFocus);
		}

		public void RefreshSlots(Save.SaveSystem saveSystem, Action<int> onContinueSaveSlot, Action<int> onDeleteSaveSlot, bool setInitialFocus = true)
		{
			for (var i = 0; i < _slots.Length; ++i)
			{
				var leftNavigation = i > 0 ? _slots[i - 1] : (UINavigationFocus)_slots[_slots.Length - 1];
				var rightNavigation = i < _slots.Length - 1 ? _slots[i + 1] : (UINavigationFocus)_slots[0];

				// Delete-button neighbours are the slots two positions away, wrapping: with 6
				// slots, slot 0 gets slots 4 and 2, and slot 5 gets slots 3 and 1. At least two
				// slots are needed for these indices to stay in range.
				_slots[i].Setup(this, i, _slots[i < 2 ? _slots.Length - 2 + i : i - 2], _slots[i >= _slots.Length - 2 ? i + 2 - _slots.Length : i + 2], StartNewGameInSaveSlot, onContinueSaveSlot, onDeleteSaveSlot, leftNavigation, rightNavigation);
			}

			_slots[0].RefreshNavigation();

			// Saves fill the first slots in order, so slot i shows save header i.
			var numberOfExistingSaves = GetNumberOfExistingSlots();
			for (var i = 0; i < numberOfExistingSaves; ++i)
			{
				_slots[i].Cleanup();
				_slots[i].SetupForExistingSave(saveSystem.GetSaveHeader(i));
			}

			// A slot past the existing saves that showed a save (since deleted) is reset to empty.
			for (var i = numberOfExistingSaves; i < _slots.Length; ++i)
			{
				if (!_slots[i].IsEmptySlot)
				{
					_slots[i].Cleanup();
					_slots[i].SetupForEmptySlot();
				}
			}

			// Focus goes to the first slot that shows a save; when every slot is empty no focus is
			// set.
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
			return Save.SaveSystem.GetNumberOfExistingSlots();
		}

		private void StartNewGameInSaveSlot(int saveSlotIndex)
		{
			// Without a parent menu there is no new-game flow to open, so the menu just closes.
			if (!_parentMenu)
			{
				CloseMenu();
				return;
			}

			_parentMenu.OpenNewGame(saveSlotIndex);
		}
	}
}
