/*
 * One save slot in the front-end save menus. It shows either an empty slot with a new-game button
 * or a save's details taken from its header, and it reports button presses to callbacks with its
 * slot index. A screen calls Setup on every slot to set callbacks and navigation, then Cleanup and
 * one of the SetupFor methods to pick the view. Slots keep links to their left and right
 * neighbours so the delete button can move to whichever button of those slots is active. The level
 * picture loads asynchronously, and its handle is released before reloading and on Cleanup.
 */
using System;
using I2.Loc;
using JALTETOR.Save;
using BELLENO.Core.UI;
using Unity.Mathematics;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering.Universal;
using UnityEngine.ResourceManagement.AsyncOperations;
using Random = UnityEngine.Random;
using UnityEngine.InputSystem;
using UnityEngine.ResourceManagement;
using UnityEngine.AddressableAssets;
using UnityEngine.Serialization;
using Object = UnityEngine.Object;

namespace JALTETOR
{
	public class FrontendUISaveSlot : UINavigationFocus
	{
		[SerializeField]
		private TMPro.TMP_Text _titleText;
		[SerializeField]
		private TMPro.TMP_Text _currentLevelText;
		[SerializeField]
		private TMPro.TMP_Text _timeText;
		[SerializeField]
		private TMPro.TMP_Text _dateText;
		[SerializeField]
		private TMPro.TMP_Text _kudoshText;
		[SerializeField]
		private TMPro.TMP_Text _starsText;
		[SerializeField]
		private TMPro.TMP_Text _medalsText;
		[SerializeField]
		private TMPro.TMP_Text _pointsText;
		[SerializeField]
		private Image _levelImage;
		[SerializeField]
		private UIButton _startNewGameButton;
		[SerializeField]
		[FormerlySerializedAs("_loadButton")]
		private UIButton _mainButton;
		[SerializeField]
		private UIButton _deleteButton;
		[SerializeField]
		private GameObject _activeContainer;
		[SerializeField]
		private GameObject _buttonsContainer;
		[SerializeField]
		private GameObject _loadInfoContainer;
		[SerializeField]
		private GameObject _newGameContainer;
		[SerializeField]
		private GameObject _saveErrorIcon;

		private FrontendUISaveMenu _loadScreen;
		/// <summary>
		/// Neighbour links are kept both ways: linking a neighbour also points that neighbour back
		/// at this slot.
		/// </summary>
		private FrontendUISaveSlot _leftSlot;
		private FrontendUISaveSlot _rightSlot;
		private Action<int> _onStartNewGameAction;
		private Action<int> _onLoadAction;
		private Action<int> _onDeleteAction;

		/// <summary>
		/// Stays -1 until Setup gives the slot its position in the menu's array.
		/// </summary>
		private int _slotIndex = -1;
		private string _foundationName;
		private AsyncOperationHandle<UnityEngine.Object> _levelImageOpHandle;

		public bool IsEmptySlot { get; private set; } = true;

		public UINavigationFocus MainButton => _mainButton;
		public UINavigationFocus NewGameButton => _startNewGameButton;
		/// <summary>
		/// Both properties give the new-game button for an empty slot and the main button
		/// otherwise, so neighbour navigation changes with the slot's state.
		/// </summary>
		public UINavigationFocus ActiveLowerButton => IsEmptySlot ? _startNewGameButton : _mainButton;
		public UINavigationFocus ActiveUpperButton => IsEmptySlot ? _startNewGameButton : _mainButton;

		private MetagameSaveHeader _currentHeader;

		private void Awake()
		{
			_startNewGameButton.OnClick.AddListener(OnStartNewGameButtonClicked);
			_mainButton.OnClick.AddListener(OnLoadButtonClicked);
			_deleteButton.OnClick.AddListener(OnDeleteButtonClicked);
		}

		/// <summary>
		/// The up and down targets go to the main and new-game buttons. The delete button moves to
		/// the active buttons of leftSlot and rightSlot as they stand at this call.
		/// </summary>
		public void Setup(
			FrontendUISaveMenu loadScreen,
			int slotIndex,
			FrontendUISaveSlot leftSlot,
			FrontendUISaveSlot rightSlot,
			Action<int> onStartNewGameAction,
			Action<int> onLoadAction,
			Action<int> onDeleteAction,
			UINavigationFocus upNavigation,
			UINavigationFocus downNavigation)
		{
			_loadScreen = loadScreen;
			_slotIndex = slotIndex;
			_mainButton.SetNavigationOnUp(upNavigation);
			_mainButton.SetNavigationOnDown(downNavigation);
			_startNewGameButton.SetNavigationOnUp(upNavigation);
			_startNewGameButton.SetNavigationOnDown(downNavigation);
			_deleteButton.SetNavigationOnUp(leftSlot.ActiveUpperButton);
			_deleteButton.SetNavigationOnDown(rightSlot.ActiveLowerButton);

			if (leftSlot)
			{
				_leftSlot = leftSlot;
				_leftSlot._rightSlot = this;
			}

			if (rightSlot)
			{
				_rightSlot = rightSlot;
				_rightSlot._leftSlot = this;
			}

			_onStartNewGameAction = onStartNewGameAction;
			_onLoadAction = onLoadAction;
			_onDeleteAction = onDeleteAction;
		}

		/// <summary>
		/// Recomputes the delete button's targets from the neighbours' current active buttons,
		/// which differ once IsEmptySlot has changed.
		/// </summary>
		public void RefreshNavigation()
		{
			if (_leftSlot)
			{
				_leftSlot._rightSlot = this;

				_deleteButton.SetNavigationOnUp(_leftSlot.ActiveUpperButton);
			}

			if (_rightSlot)
			{
				_rightSlot._leftSlot = this;

				_deleteButton.SetNavigationOnDown(_rightSlot.ActiveLowerButton);
			}
		}

		public void Cleanup()
		{
			_loadInfoContainer.SetActive(false);
			_newGameContainer.SetActive(false);
			_buttonsContainer.SetActive(false);
			_activeContainer.SetActive(false);

			// The error icon is hidden here only on platforms that display the saving spinner.
			if (BELLENO.Core.Platform.Instance.DisplaySavingSpinner)
			{
				_saveErrorIcon.SetActive(false);
			}

			// Releases the level image loaded by RefreshSlotInfo.
			if (_levelImageOpHandle.IsValid())
			{
				Addressables.Release(_levelImageOpHandle);
			}
		}

		public void SetupForExistingSave(MetagameSaveHeader saveHeader)
		{
			IsEmptySlot = false;
			RefreshSlotInfo(saveHeader, true);

			_loadInfoContainer.SetActive(true);
			_activeContainer.SetActive(true);
		}

		public void SetupForOverwriteSave(MetagameSaveHeader saveHeader)
		{
			IsEmptySlot = false;
			RefreshSlotInfo(saveHeader, true);

			_newGameContainer.SetActive(true);
			_activeContainer.SetActive(true);
		}

		/// <summary>
		/// Only the title text is set here; the other text fields are left as they were.
		/// </summary>
		public void SetupForEmptySlot()
		{
			IsEmptySlot = true;
			_titleText.SetText(ScriptLocalization.MainMenu.SLOT_EMPTY);

			_newGameContainer.SetActive(true);
			_activeContainer.SetActive(true);
		}

		private void RefreshSlotInfo(MetagameSaveHeader saveHeader, bool showButtonsContainer)
		{
			_currentHeader = saveHeader;
			_titleText.SetText(saveHeader.FoundationName);
			_currentLevelText.SetText(ScriptLocalization.FromLanguageCode(saveHeader.languageCode).Get(saveHeader.LastPlayedLevelLocTerm));

			// totalTime is in seconds, so 3725 becomes 01:02:05. hh is the hours part within a
			// day, so 90000 seconds shows 01:00:00.
			var timeSpan = TimeSpan.FromSeconds(saveHeader.totalTime);
			_timeText.SetText(timeSpan.ToString(@"hh\:mm\:ss"));

			// The K specifier appends the date's time-zone information.
			_dateText.SetText(saveHeader.Date.ToString("yyyy/MM/dd HH:mm K"));

			_kudoshText.SetText($"{saveHeader.TotalKudosh}");
			_starsText.SetText($"{saveHeader.TotalStars}");
			_medalsText.SetText($"{saveHeader.TotalMedals}");
			_pointsText.SetText($"{saveHeader.TotalCareerPoints}");

			// A handle from an earlier header is released before a new picture is requested, and
			// the old picture is cleared while the new one loads.
			if (_levelImageOpHandle.IsValid())
			{
				Addressables.Release(_levelImageOpHandle);
			}

			_levelImage.overrideSprite = null;

			DLCManager.StartAsyncLoadDLCAssetAndApplyPatching<Object>(saveHeader.FoundationName, delegate (AsyncOperationHandle<Object> handle)
			{
				_levelImageOpHandle = handle;
				// The loaded asset may be a Texture2D or a Sprite. For a Sprite, the name of its
				// texture is used, and a DLC sprite of that name is preferred over the loaded one.
				var textureName = (handle.Result as Texture2D)?.name;
				if (textureName == null)
				{
					textureName = ((Sprite)handle.Result).texture.name;
				}

				_levelImage.overrideSprite = DLCManager.FindResource<Sprite>(textureName) ?? handle.Result as Sprite;
			});

			_saveErrorIcon.SetActive(false);

			_buttonsContainer.SetActive(showButtonsContainer);
		}

		private void OnStartNewGameButtonClicked()
		{
			Debug.LogError("OnStartNewGameButtonClicked", this);
			_onStartNewGameAction(_slotIndex);
		}

		private void OnLoadButtonClicked()
		{
			Debug.LogError("OnLoadButtonClicked");

			_onLoadAction(_slotIndex);
		}

		private void OnOverwriteButtonClicked()
		{
			Debug.LogError("OnOverwriteButtonClicked");

			OverwriteResponse(0);
		}

		private void OnDeleteButtonClicked()
		{
			Debug.LogError("OnDeleteButtonClicked");
			// The confirmation answers 1 when the delete is confirmed.
			GameApp.Instance.MessageQueue.ShowDeleteSaveSlot(DeleteResponse);
		}

		/// <summary>
		/// Only button 1 deletes; every answer returns true.
		/// </summary>
		private bool DeleteResponse(int buttonId)
		{
			if (buttonId != 1)
			{
				return true;
			}

			_onDeleteAction(_slotIndex);

			return true;
		}

		private bool OverwriteResponse(int buttonId)
		{
			if (buttonId != 1)
			{
				return true;
			}

			_onStartNewGameAction(_slotIndex);

			return true;
		}
	}
}
