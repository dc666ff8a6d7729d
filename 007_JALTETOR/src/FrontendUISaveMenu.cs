/*
 * Shared base for the save-slot screens. It holds the slot array and the parent front-end menu,
 * keeps the input prompts in step with the menu, and closes on back. Subclasses report how many
 * saves exist and fill the slots. The protected OpenMenu opens the menu before storing the parent,
 * so the parent is not yet set during the base open.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using I2.Loc;
using BELLENO.Core.UI;
using Unity.Mathematics;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.UI;
using Random = UnityEngine.Random;

namespace JALTETOR
{
	public abstract class FrontendUISaveMenu : AnimatedMenuBase
	{
		[SerializeField]
		private Image _promptInputBlocker;

		[SerializeField]
		protected FrontendUISaveSlot[] _slots;

		[SerializeField]
		private HubMenuInputPrompt _inputPrompt;

		[SerializeField]
		private List<HubMenuInputPrompt.PromptData> _inputPrompts;

		/// <summary>
		/// The menu's contents; missing once the menu has been torn down.
		/// </summary>
		[SerializeField]
		private GameObject _contents;

		protected FrontendUI _parentMenu;

		public abstract int GetNumberOfExistingSlots();

		/// <summary>
		/// True as soon as any slot shows a save; false when every slot is empty or there are no
		/// slots.
		/// </summary>
		public bool CanBeGracefullyClosed
		{
			get
			{
				foreach (var slot in _slots)
				{
					if (slot.IsEmptySlot)
					{
						continue;
					}

					return true;
				}

				return false;
			}
		}

		protected override bool CloseOnBackPressed => true;

		public override void OpenMenu()
		{
			base.OpenMenu();
			SetInputPrompts();
		}

		protected void OpenMenu(FrontendUI parentMenu)
		{
			OpenMenu();
			_parentMenu = parentMenu;
		}

		public override void CloseMenu([Optional] IHUDElement requestFrom)
		{
			base.CloseMenu(requestFrom);
		}

		public void SetPromptInputBlockerActive(bool active)
		{
			// Toggling raycastTarget decides whether the blocker image catches pointer input.
			_promptInputBlocker.raycastTarget = active;
		}

		protected override void OnDestroy()
		{
			if (_contents)
			{
				SetFocus(null);
			}

			// Cleanup releases each slot's level image handle before the reference is dropped.
			var slotCount = _slots.Length;
			for (var i = 0; i < slotCount; i++)
			{
				_slots[i].Cleanup();
				_slots[i] = null;
			}

			base.OnDestroy();
		}

		protected void OnShowComplete()
		{
			if (_contents)
			{
				InstanceFinder.InputSystem.ActionSwitched += FocusChanged;
				SetInputPrompts();
			}
		}

		private void SetInputPrompts()
		{
			if (!_inputPrompt)
			{
				return;
			}

			_inputPrompt.SetPromptData(_inputPrompts);
		}

		private void FocusChanged(UINavigationFocus newFocus)
		{
			if (_contents)
			{
				SetInputPrompts();
			}
		}
	}
}
