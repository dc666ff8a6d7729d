/*
 * Drives the inspector panel of the new-save screen, which shows the chosen sandbox mode's icon
 * and name, the selected level's name, plot count and screenshot, and an editable save name. Setup
 * must run before InitialiseForMode and RegisterCallbacks, because both read the parent menu and
 * the settings that Setup stores. Level screenshots load asynchronously through one Addressables
 * handle at a time, and the sprite is built when the load completes. Renaming switches the name
 * field between an editable state at the edit prompt's position and a locked state at the close
 * prompt's position, and then returns focus to whatever focus was passed in when renaming began.
 */
using I2.Loc;
using TMPro;
using JALTETOR.Save;
using BELLENO.Core.Input;
using BELLENO.Core.UI;
using BELLENO.Game;
using UnityEngine;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.UI;

namespace JALTETOR
{
	public class SandboxCreateNewSaveInspector : MonoBehaviour
	{
		[SerializeField]
		private UIButton _startButton;

		[SerializeField]
		private UIButton _backButton;

		[SerializeField]
		private Sprite[] _modeIconTextures;

		[SerializeField]
		private TMP_Text _modeNameText;

		[SerializeField]
		private Image _modeIcon;

		[SerializeField]
		private TMP_Text _levelNameText;

		[SerializeField]
		private TMP_Text _totalPlotsText;

		[SerializeField]
		private Image _levelScreenshot;

		[SerializeField]
		private Sprite _emptyLevelSprite;

		[SerializeField]
		private TMP_InputField _inputName;

		[SerializeField]
		private InputDeviceFilterComponent _editInputPrompt;

		[SerializeField]
		private InputDeviceFilterComponent _closeInputPrompt;

		/// <summary>
		/// Holds the screenshot load that is in flight or finished, so SetLevel can release it
		/// before starting the next one.
		/// </summary>
		private AsyncOperationHandle<Object> _asyncHandleScreenshot;

		private SandboxCreateNewMenu _parentMenu;

		private SandboxSettings _currentSandboxSettings;

		/// <summary>
		/// Set only by StartRenameExternal and given focus again when renaming ends or Back is
		/// pressed. When it is null, no focus is restored.
		/// </summary>
		private UINavigationFocus _previousFocus;

		public bool InputFieldFocused => _inputName.isFocused;

		public UIButton BackButton { get; private set; }

		public void Setup(SandboxCreateNewMenu parentMenu, SandboxCreateNewMenu.ESandboxMode sandboxMode, SandboxCreateNewMenu.EMenuMode menuMode, SandboxSettings settings)
		{
			_parentMenu = parentMenu;
			_currentSandboxSettings = settings;
			InitialiseForMode(sandboxMode, menuMode);
		}

		public void InitialiseForMode(SandboxCreateNewMenu.ESandboxMode mode, SandboxCreateNewMenu.EMenuMode menuMode)
		{
			// Indexes the sprite array by the enum's integer value, so the array order must match
			// the ESandboxMode order.
			_modeIcon.sprite = _modeIconTextures[(int)mode];
			_modeNameText.text = _parentMenu.GetModeNameText(mode);
			// SetLevel does nothing when InitialLevel already equals SelectedLevel, so in that
			// case the level texts and screenshot keep their previous values.
			SetLevel(_currentSandboxSettings.InitialLevel);
			if(menuMode == SandboxCreateNewMenu.EMenuMode.CreateNew)
            {
				_inputName.text = "";
				_inputName.gameObject.SetActive(false);
            }
			else
            {
				// Outside CreateNew mode, the field is pre-filled with a save name derived from
				// the mode's display name.
				_inputName.text = SaveSystem.GetFreeSaveName(_parentMenu.GetModeNameText(mode));
            }
        }

		public void SetLevel(LevelConfig level)
		{
			// Skipping an unchanged level avoids releasing and reloading the same screenshot.
			if (_currentSandboxSettings.SelectedLevel != level)
			{
				_currentSandboxSettings.SelectedLevel = level;
				// A null level is still stored as the selection, but the texts and screenshot stay
				// as they were.
				if(level != null)
                {
                    _levelNameText.text = level.DisplayName;
                    _totalPlotsText.text = level.PlotCount + " " + ScriptLocalization.Plots.PlotsCount;
                    // Releasing the previous handle first keeps at most one screenshot asset
                    // loaded by this panel.
                    if (_asyncHandleScreenshot.IsValid())
                    {
                        _asyncHandleScreenshot.Release();
                    }
                    _asyncHandleScreenshot = level.SandboxLevelScreenshot.LoadAssetAsync<Object>();
                    _asyncHandleScreenshot.Completed += OnLevelScreenshotLoadCompleted;
                }
			}
		}

		public void StartRenameExternal(UINavigationFocus previousFocus = null)
		{
			_previousFocus = previousFocus;
			OnRenameClicked();
		}

		public void EndRenameExternal()
		{
			EndRename();
		}

		private void OnLevelScreenshotLoadCompleted(AsyncOperationHandle<Object> handle)
		{
			Sprite sprite = null;
			if (handle.Result != null)
			{
				// Assumes the loaded asset is a Texture2D, and makes a sprite that covers the
				// whole texture with its pivot at the centre.
				sprite = Sprite.Create((Texture2D)handle.Result, new Rect(0f, 0f, (float)((Texture2D)handle.Result).width, (float)((Texture2D)handle.Result).height), new Vector2(0.5f, 0.5f));
			}
			_levelScreenshot.sprite = sprite ?? _emptyLevelSprite;
		}

		public void RegisterCallbacks()
		{
			// Cancelling a selection on the start button hands navigation back to the create-new
			// menu, with that button as the origin.
			_startButton.CancelSelectCallback = () => { _parentMenu.CreateNewMenu.NavigateFocus(_startButton);};
			_startButton.SubmitCallback = OnStartButtonPressed;
			_backButton.SubmitCallback = OnBackButtonPressed;
			_inputName.onEndEdit.AddListener(OnRenameEnded);

			// Setting Left on each button to the other lets left input move back and forth between
			// the two buttons.
			_backButton.SetNavigation(onLeft: _startButton);
			_startButton.SetNavigation(onLeft: _backButton);
			
			_parentMenu.CreateNewMenu.AddInspector(this);

			// BackButton stays null until this method has run.
			BackButton = _backButton;
		}

		public void UnregisterCallbacks()
		{
			_parentMenu.CreateNewMenu.RemoveInspector(this);
		}

		private void OnStartButtonPressed()
		{
            _parentMenu.SaveAndLoadLevel(_inputName.text);
		}

		private void OnBackButtonPressed()
		{
			_parentMenu.ShowLevelSelectMenu();
			_previousFocus?.SetFocus();
		}

		private void OnRenameClicked()
		{
			// Turns on both interaction and raycasting, so the field accepts pointer and keyboard
			// editing.
			_inputName.image.raycastTarget = _inputName.interactable = true;
			_inputName.transform.localPosition = _editInputPrompt.transform.localPosition;
			// Deactivating, moving the caret and then reactivating reopens editing with the caret
			// after the existing text rather than selecting all of it.
			_inputName.DeactivateInputField();
            _inputName.MoveTextEnd(shift: false);
            _inputName.ActivateInputField();
		}

		private void EndRename()
		{
			_inputName.image.raycastTarget = _inputName.interactable = false;
			_inputName.transform.localPosition = _closeInputPrompt.transform.localPosition;
			_inputName.DeactivateInputField();
		}

		private void OnRenameEnded(string value)
		{
			EndRename();
			_previousFocus?.SetFocus();
		}

		public void UpdateInput()
		{
			// Polls the first player's cancel input only while the field is focused and editable.
			// Cancelling restores the parent menu's original save name before closing the edit.
			if (InputFieldFocused && _inputName.interactable && InputManager.GetFirstPlayerInput<ReInput_PlayerInput>().GetNavigateCancel())
			{
				_inputName.text = _parentMenu.OriginalSaveName;
				OnRenameEnded("");
			}
		}
	}
}
