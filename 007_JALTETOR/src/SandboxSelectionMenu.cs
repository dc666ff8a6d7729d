/*
 * Drives the sandbox save selection screen. Setup stores the saves and callbacks, links the
 * thumbnails for navigation and fills the slots, and UpdateInput then runs each frame in one of
 * two modes. In select mode, scroll input moves a focus id through the entries. Submit opens the
 * creator, starts the focused save or enters settings mode, and ButtonSouth asks to delete the
 * focused save. In settings mode only the tab bumper leads back. SetCurrentSelection keeps the
 * selected thumbnail and the save inspector in step. Starting a save hands it to the sandbox game
 * mode and blocks input until the menu is opened again.
 */
using System;
using System.Collections.Generic;
using TMPro;
using JALTETOR.Save;
using BELLENO;
using BELLENO.Core;
using BELLENO.Core.Input;
using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.UI;

namespace JALTETOR;

public class SandboxSelectionMenu : AnimatedMenuBase
{
	public enum EMenuMode
	{
		SandboxSelect,
		SandboxEdit
	}

	/// <summary>
	/// The menu's focusable elements: the nine save slots and the settings button. This menu's own
	/// ids; the focusable elements themselves are the core's BELLENO.Core.UI.UINavigationFocus.
	/// </summary>
	public enum UINavigationFocus
	{
		None,
		SandboxEntry_1,
		SandboxEntry_2,
		SandboxEntry_3,
		SandboxEntry_4,
		SandboxEntry_5,
		SandboxEntry_6,
		SandboxEntry_7,
		SandboxEntry_8,
		SandboxEntry_9,
		SettingsButton
	}

	[SerializeField]
	private GameObject _signInWarningContainer;

	/// <summary>
	/// Id of the focused element; scrolling, Submit and delete handling and GetButton all go by it,
	/// and SandboxEdit mode forces it to SettingsButton.
	/// </summary>
	private UINavigationFocus currentFocus;

	/// <summary>
	/// Set while the menu waits for held input to be released before it acts on presses.
	/// </summary>
	private bool WaitForInputRelease;

	[SerializeField]
	private SandboxSaveInspector _containerSaveInfo;

	[SerializeField]
	private List<SandboxSaveThumbnail> _saveThumbnails;

	[SerializeField]
	private TMP_Text _saveSlotsText;

	[SerializeField]
	private HubMenuInputPrompt.PromptData _deleteSavePrompt;

	[SerializeField]
	private HubMenuInputPrompt.PromptData _createNewPrompt;

	[SerializeField]
	private UIButton _settingsCloseButton;

	[SerializeField]
	private SandboxSettingsMenu _settingsMenu;

	[SerializeField]
	private HubMenuInputPrompt.PromptDataTwoBindings _settingsTabPrompt;

	[SerializeField]
	private HubMenuInputPrompt.PromptData _settingsEditPrompt;

	[SerializeField]
	private HubMenuInputPrompt.PromptData _settingsStopEditPrompt;

	[SerializeField]
	private HubMenuInputPrompt.PromptData _settingsCurrentEditPrompt;

	[SerializeField]
	private RectTransform _viewportRectTransform;

	[SerializeField]
	private RectTransform _contentRectTransform;

	private EMenuMode _currentMenuMode;

	private SandboxSaveThumbnail _currentSelected;

	/// <summary>
	/// Saves by slot; a null entry or an index past the end marks an empty slot in RefreshSlots.
	/// </summary>
	private SandboxSaveDataAndHeader[] _sandboxSaves;

	private Action _onStartSandbox;

	private Action<int> _onDeleteSandbox;

	private SandboxMenu _parentMenu;

	/// <summary>
	/// Set by StartSandbox and cleared only by OpenMenu; while it is set, UpdateInput does nothing.
	/// </summary>
	private bool _loadingSandbox;

	/// <summary>
	/// Scroll value of the previous frame, compared in HandleScroll to detect a change of
	/// direction.
	/// </summary>
	private float _previousScroll;

	private float _timeSinceScroll;

	/// <summary>
	/// Seconds spent in select mode since the menu was opened, added each frame.
	/// </summary>
	private float _timeSincePressed;

	private GameModeSandbox _gameMode;

	private SaveSystem _saveSystem;

	private bool _initialUpdate;

	public SandboxMenu SandboxMenu => _parentMenu;

	/// <summary>
	/// The menu that the save inspector registers with and navigates through.
	/// </summary>
	public AnimatedMenuBase SelectionMenu => this;

	public GameModeSandbox GameMode => _gameMode;

	public void Setup(SandboxMenu parentMenu, SandboxSaveDataAndHeader[] sandboxSaves, Action onStart, Action<int> onDelete)
	{
		_parentMenu = parentMenu;
		_sandboxSaves = sandboxSaves;
		_onStartSandbox = onStart;
		_onDeleteSandbox = onDelete;
		// This is null unless the running game mode is a GameModeSandbox. RefreshSlots,
		// StartSandbox, EditSandbox and the selection sync all do nothing in that case.
		_gameMode = App.Instance?.GameMode as GameModeSandbox;
		Debug.Assert(_containerSaveInfo && _saveThumbnails != null && _settingsMenu, "[SandboxSelectionMenu] Setup() Missing references!");
		_settingsMenu.Setup(this);
		_saveSystem = SaveSystem.GetInstance();
		if (_saveThumbnails.Count > 0)
		{
			// Each thumbnail is linked to the one before and after it, with indices taken modulo
			// the count so the list wraps: with nine thumbnails, thumbnail 8 links on to thumbnail
			// 0 and thumbnail 0 back to thumbnail 8.
			_saveThumbnails[0].SetNavigation(BELLENO.Core.UI.UINavigationFocus.None, _saveThumbnails[_saveThumbnails.Count - 1], _saveThumbnails[^1], _saveThumbnails[1]);
			for (int i = 1; i < _saveThumbnails.Count; i++)
			{
				_saveThumbnails[i].SetNavigation(_saveThumbnails[i - 1], _saveThumbnails[(i + 1) % _saveThumbnails.Count], _saveThumbnails[i - 1], _saveThumbnails[(i + 1) % _saveThumbnails.Count]);
			}
		}
		RefreshSlots();
		if (_saveSlotsText != null)
		{
			// Appends the save count over the fixed nine slots to the existing label text, for
			// example 3/9 with three saves.
			_saveSlotsText.text = _saveSlotsText.text + _sandboxSaves.Length + "/" + 9;
		}
	}

	private void OnThumbnailClicked(SandboxSaveThumbnail thumbnail)
	{
		SelectSave(thumbnail);
	}

	private void SelectSave(SandboxSaveThumbnail thumbnail)
	{
		if (!(thumbnail == null))
		{
			// Only saves of the newest version can be selected; any other leaves the current
			// selection as it is.
			if (thumbnail.SaveData.SandboxSaveData.Version == SandboxSaveVersion.OnePastLatest - 1)
			{
				SetCurrentSelection(thumbnail);
			}
		}
	}

	private void SetCurrentSelection(SandboxSaveThumbnail thumbnail)
	{
		_currentSelected = thumbnail;
		// Keeps the inspector showing the same save as the selected thumbnail; StartSandbox later
		// reads the save and slot index from this thumbnail.
		_containerSaveInfo.SetSandboxData(_currentSelected.SaveData, thumbnail.SlotIndex);
	}

	public override void OpenMenu()
	{
		base.OpenMenu();
		// Every open starts in select mode with nothing selected and loading cleared, which also
		// lifts the input block set by StartSandbox.
		_currentMenuMode = EMenuMode.SandboxSelect;
		_settingsMenu.CloseMenu();
		_currentSelected = null;
		_loadingSandbox = false;
		RefreshInputPrompts();
		_timeSincePressed = 0f;
		_initialUpdate = true;
		if (_signInWarningContainer != null)
		{
			_signInWarningContainer.SetActive(IsOffline());
		}
	}

	public override void CloseMenu(IHUDElement requestFrom = null)
	{
		base.CloseMenu(requestFrom);
		_containerSaveInfo.OnClose();
		_settingsMenu.CloseMenu();
	}

	public override void SetFocus(BELLENO.Core.UI.UINavigationFocus focus)
	{
		// With no core focus given, the first UIButton among the children gets focus, but only
		// once this menu already holds a focus id.
		if (focus == BELLENO.Core.UI.UINavigationFocus.None)
		{
			UINavigationFocus focusId = GetFocusId();
			if (focusId != UINavigationFocus.None)
			{
				GetComponentInChildren<UIButton>().SetFocus();
			}
		}
		else
		{
			base.SetFocus(focus);
		}
	}

	public override void UpdateInput()
	{
		// Input is ignored while a sandbox is loading or the save system is still writing.
		if (!_loadingSandbox && !SaveSystem.GetInstance().SaveOperations_InProgress)
		{
			RefreshInputPrompts();
			switch (_currentMenuMode)
			{
			default:
				WaitForInputRelease = false;
				break;
			case EMenuMode.SandboxSelect:
			{
				// Called every frame in select mode so the inspector follows the focused
				// thumbnail.
				OnInputMethodChanged();
				float value = InputManager.Instance.Controls.UI.Scroll.ReadValue<float>();
				// _previousScroll is updated only after HandleScroll, so it still holds last
				// frame's value for the direction check.
				if (HandleScroll(InputManager.Instance.Controls.UI.Scroll.ReadValue<float>(), currentFocus, out var newFocus))
				{
					SetFocus(newFocus);
				}
				_timeSincePressed += Time.deltaTime;
				_previousScroll = value;
				if (!WaitForInputRelease)
				{
					if (InputManager.Instance.Controls.UI.Submit.WasPressedThisFrame())
					{
						// The first entry acts as the create button, the settings button switches
						// to SandboxEdit from the next frame, and any other entry starts the save
						// shown in the inspector.
						if (currentFocus == UINavigationFocus.SandboxEntry_1)
						{
							_parentMenu.OpenSandboxCreatorWindow();
						}
						else if (currentFocus == UINavigationFocus.SettingsButton)
						{
							_currentMenuMode = EMenuMode.SandboxEdit;
							_initialUpdate = true;
						}
						else
						{
							_containerSaveInfo.ClickStart();
						}
					}
					if (InputManager.Instance.Controls.UI.ButtonSouth.WasPressedThisFrame() && currentFocus != UINavigationFocus.SandboxEntry_1 && currentFocus != UINavigationFocus.SettingsButton)
					{
						// The slot index comes from the last character of the focus name:
						// SandboxEntry_4 ends in 4, giving slot 3. SandboxEntry_1 and
						// SettingsButton are excluded by the check above.
						int slotIndex = int.Parse(currentFocus.ToString()[^1].ToString()) - 1;
						DeleteSandboxSave(slotIndex);
					}
				}
				else
				{
					// The press is read and its result dropped, so ButtonSouth does nothing while
					// the menu waits for input release.
					InputManager.Instance.Controls.UI.ButtonSouth.WasPressedThisFrame();
				}
				break;
			}
			case EMenuMode.SandboxEdit:
				currentFocus = UINavigationFocus.SettingsButton;
				WaitForInputRelease = false;
				if (InputManager.Instance.Controls.Sandbox.TabBumper.WasPressedThisFrame())
				{
					_currentMenuMode = EMenuMode.SandboxSelect;
					_initialUpdate = true;
				}
				break;
			}
		}
	}

	public bool HandleScroll(float scrollValue, UINavigationFocus currentFocus, out UINavigationFocus newFocus)
	{
		newFocus = UINavigationFocus.None;
		bool result = false;
		// _timeSinceScroll restarts when the scroll turns positive or negative from the other sign
		// or from zero, and counts up each frame otherwise.
		if (scrollValue > 0f && _previousScroll <= 0f)
		{
			_timeSinceScroll = 0f;
		}
		if (scrollValue < 0f && _previousScroll >= 0f)
		{
			_timeSinceScroll = 0f;
		}
		_timeSinceScroll += Time.deltaTime;
		switch (currentFocus)
		{
		// A negative value moves to the next entry and a positive one to the previous. The first
		// entry can only move down, the ninth wraps down to the first, and the settings button
		// only moves up to the ninth; no scroll leads from an entry to the settings button.
		case UINavigationFocus.SandboxEntry_1:
			if (scrollValue < 0f)
			{
				newFocus = UINavigationFocus.SandboxEntry_2;
				result = true;
			}
			break;
		case UINavigationFocus.SandboxEntry_2:
			if (scrollValue < 0f)
			{
				newFocus = UINavigationFocus.SandboxEntry_3;
				result = true;
			}
			else if (scrollValue > 0f)
			{
				newFocus = UINavigationFocus.SandboxEntry_1;
				result = true;
			}
			break;
		case UINavigationFocus.SandboxEntry_3:
			if (scrollValue < 0f)
			{
				newFocus = UINavigationFocus.SandboxEntry_4;
				result = true;
			}
			else if (scrollValue > 0f)
			{
				newFocus = UINavigationFocus.SandboxEntry_2;
				result = true;
			}
			break;
		case UINavigationFocus.SandboxEntry_4:
			if (scrollValue < 0f)
			{
				newFocus = UINavigationFocus.SandboxEntry_5;
				result = true;
			}
			else if (scrollValue > 0f)
			{
				newFocus = UINavigationFocus.SandboxEntry_3;
				result = true;
			}
			break;
		case UINavigationFocus.SandboxEntry_5:
			if (scrollValue < 0f)
			{
				newFocus = UINavigationFocus.SandboxEntry_6;
				result = true;
			}
			else if (scrollValue > 0f)
			{
				newFocus = UINavigationFocus.SandboxEntry_4;
				result = true;
			}
			break;
		case UINavigationFocus.SandboxEntry_6:
			if (scrollValue < 0f)
			{
				newFocus = UINavigationFocus.SandboxEntry_7;
				result = true;
			}
			else if (scrollValue > 0f)
			{
				newFocus = UINavigationFocus.SandboxEntry_5;
				result = true;
			}
			break;
		case UINavigationFocus.SandboxEntry_7:
			if (scrollValue < 0f)
			{
				newFocus = UINavigationFocus.SandboxEntry_8;
				result = true;
			}
			else if (scrollValue > 0f)
			{
				newFocus = UINavigationFocus.SandboxEntry_6;
				result = true;
			}
			break;
		case UINavigationFocus.SandboxEntry_8:
			if (scrollValue < 0f)
			{
				newFocus = UINavigationFocus.SandboxEntry_9;
				result = true;
			}
			else if (scrollValue > 0f)
			{
				newFocus = UINavigationFocus.SandboxEntry_7;
				result = true;
			}
			break;
		case UINavigationFocus.SandboxEntry_9:
			if (scrollValue < 0f)
			{
				newFocus = UINavigationFocus.SandboxEntry_1;
				result = true;
			}
			else if (scrollValue > 0f)
			{
				newFocus = UINavigationFocus.SandboxEntry_8;
				result = true;
			}
			break;
		case UINavigationFocus.SettingsButton:
			if (scrollValue > 0f)
			{
				newFocus = UINavigationFocus.SandboxEntry_9;
				result = true;
			}
			break;
		}
		return result;
	}

	public void OnInputMethodChanged()
	{
		if (_gameMode != null)
		{
			UINavigationFocus focus = currentFocus;
			if (focus != UINavigationFocus.None)
			{
				// If the focused button holds no thumbnail, the selection is left as it is.
				SandboxSaveThumbnail componentInChildren = GetButton(focus).GetComponentInChildren<SandboxSaveThumbnail>();
				if (componentInChildren != null)
				{
					SetCurrentSelection(componentInChildren);
				}
			}
		}
	}

	/// <summary>
	/// Focuses the element with the given id.
	/// </summary>
	public void SetFocus(UINavigationFocus focus)
	{
		currentFocus = focus;
		GetButton(focus)?.SetFocus();
	}

	private UINavigationFocus GetFocusId()
	{
		return currentFocus;
	}

	/// <summary>
	/// The button of a focus id: the save slot of an entry, the settings button, null for None.
	/// </summary>
	private UIButton GetButton(UINavigationFocus focus)
	{
		if (focus == UINavigationFocus.SettingsButton)
		{
			return _settingsCloseButton;
		}
		// Enum arithmetic maps SandboxEntry_1 to 0 and SandboxEntry_9 to 8; None gives -1 and so
		// null, as does any entry beyond the thumbnail list.
		int slotIndex = focus - UINavigationFocus.SandboxEntry_1;
		return (slotIndex >= 0 && slotIndex < _saveThumbnails.Count) ? _saveThumbnails[slotIndex] : null;
	}

	private bool IsOffline()
	{
		return !OnlineManager.IsLoggedOn();
	}

	public void StartSandbox()
	{
		if (_gameMode != null && !(_currentSelected == null))
		{
			_loadingSandbox = true;
			_gameMode.SetActiveSandboxSave(_currentSelected.SaveData, _currentSelected.SlotIndex);
			_gameMode.LoadSandboxLevel();
		}
	}

	public void ScrollToItem(UINavigationFocus option)
	{
		GetButton(option).ScrollToThis(_contentRectTransform, _viewportRectTransform);
	}

	public void RefreshSlots()
	{
		// At least nine thumbnails are needed because the loop below indexes all nine.
		if (_gameMode == null || _saveThumbnails == null || _saveThumbnails.Count < 9)
		{
			return;
		}
		SaveData saveData = _saveSystem.GetSaveData();
		for (int i = 0; i < 9; i++)
		{
			// Each filled slot gets its save and a click listener that selects it, and slot 0
			// becomes the initial selection shown in the inspector.
			if (i < _sandboxSaves.Length && _sandboxSaves[i] != null)
			{
				SandboxSaveThumbnail sandboxSaveThumbnail = _saveThumbnails[i];
				sandboxSaveThumbnail.Setup(this, _sandboxSaves[i], i);
				sandboxSaveThumbnail.OnClick.AddListener(delegate
				{
					OnThumbnailClicked(sandboxSaveThumbnail);
				});
				if (i == 0)
				{
					_currentSelected = sandboxSaveThumbnail;
					_containerSaveInfo.SetSandboxData(_currentSelected.SaveData, sandboxSaveThumbnail.SlotIndex);
				}
				continue;
			}
			SandboxSaveThumbnail sandboxSaveThumbnail2 = _saveThumbnails[i];
			// Only the first empty slot, where i equals the save count, can become an add slot,
			// and only with an account unlock. For example, with two saves and MoreThan3Sandboxes
			// unlocked, slots 0 and 1 hold saves, slot 2 is an empty add slot and slots 3 to 8 are
			// hidden.
			if (_sandboxSaves.Length == i && saveData.GetAccountUnlock(AccountUnlocks.UnlockType.MoreThan3Sandboxes) && _sandboxSaves.Length < 6)
			{
				sandboxSaveThumbnail2.Setup(this, null, i);
				sandboxSaveThumbnail2.OnClick.AddListener(delegate
				{
					OnThumbnailClicked(sandboxSaveThumbnail2);
				});
			}
			// This continues the check above. A slot set up by neither unlock is hidden here.
			else if (_sandboxSaves.Length == i && saveData.GetAccountUnlock(AccountUnlocks.UnlockType.MoreThan6Sandboxes))
			{
				sandboxSaveThumbnail2.Setup(this, null, i);
				sandboxSaveThumbnail2.OnClick.AddListener(delegate
				{
					OnThumbnailClicked(sandboxSaveThumbnail2);
				});
			}
			else
			{
				sandboxSaveThumbnail2.gameObject.SetActive(value: false);
			}
		}
		// When the unlocks are held, these override the loop for the last two thumbnails: the last
		// shows only with more than three saves and the second to last only with more than six.
		if (_saveSystem.GetAccountUnlock(AccountUnlocks.UnlockType.MoreThan3Sandboxes))
		{
			_saveThumbnails[^1].gameObject.SetActive(_sandboxSaves.Length > 3);
		}
		if (_saveSystem.GetAccountUnlock(AccountUnlocks.UnlockType.MoreThan6Sandboxes))
		{
			_saveThumbnails[^2].gameObject.SetActive(_sandboxSaves.Length > 6);
		}
		// Account data is saved and waited for before RefreshSlots returns.
		_saveSystem.SaveAccountData();
		_saveSystem.SaveAccountData_WaitForCompletion();
	}

	public void RefreshInputPrompts()
	{
		switch (_currentMenuMode)
		{
		case EMenuMode.SandboxSelect:
			// Prompt data is replaced only when the lookup succeeds and gives a different value.
			if (PlatformInputAliases.Instance.GetSteamPromptDataFromInputRaw(InputManager.Instance.Controls.Sandbox.DeleteSandbox, out HubMenuInputPrompt.PromptData promptData) && _deleteSavePrompt != promptData)
			{
				_deleteSavePrompt = promptData;
			}
			if (PlatformInputAliases.Instance.GetSteamPromptDataFromInputRaw(InputManager.Instance.Controls.Sandbox.CreateSandbox, out promptData) && _createNewPrompt != promptData)
			{
				_createNewPrompt = promptData;
			}
			// The layout is rebuilt at once so the updated prompts are placed within this frame.
			if (base.RectTransform.NotNull() && _settingsCloseButton.RectTransform.NotNull())
			{
				LayoutRebuilder.ForceRebuildLayoutImmediate(base.RectTransform);
			}
			break;
		case EMenuMode.SandboxEdit:
			PlatformInputAliases.Instance.GetSteamPromptDataFromInputRaw(InputManager.Instance.Controls.Sandbox.TabBumper, out HubMenuInputPrompt.PromptData tabPromptData);
			PlatformInputAliases.Instance.GetSteamPromptDataFromInputRaw(InputManager.Instance.Controls.UI.Back, out var promptData2);
			// In settings mode a single prompt shows both the tab bumper and the back bindings.
			_settingsTabPrompt.Bind1 = tabPromptData;
			_settingsTabPrompt.Bind2 = promptData2;
			break;
		}
	}

	public void EditSandbox()
	{
		if (_gameMode != null)
		{
			_gameMode.EditState();
		}
	}

	public void EditSandboxClosed()
	{
		_currentMenuMode = EMenuMode.SandboxSelect;
	}

	public void DeleteSandboxSave(int slotIndex)
	{
		// Without delete prompt data, no confirmation is shown and nothing is deleted.
		if (!(_deleteSavePrompt == null))
		{
			_containerSaveInfo.GetComponent<SandboxMenu>().ShowConfirmationPrompt(_deleteSavePrompt.Heading.GetLocalisedString(), _deleteSavePrompt.Button_Accept.GetLocalisedString(), _deleteSavePrompt.WarningText.GetLocalisedString(), delegate(int response)
			{
				// Only a response of 1 from the prompt starts the delete coroutine for the
				// captured slot index.
				if (response == 1)
				{
					_containerSaveInfo.GetComponent<SandboxMenu>().StartCoroutine(_parentMenu.DeleteSandboxSave(slotIndex));
				}
			});
		}
	}
}
