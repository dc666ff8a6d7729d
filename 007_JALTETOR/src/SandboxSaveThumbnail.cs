/*
 * Shows one sandbox save slot as a button. Setup stores the owning menu, the save and its slot
 * index, enables the button only for a save of the newest version in mode 0, wires the delete
 * button and then redraws. RefreshButton loads the level screenshot, first by waiting
 * synchronously and otherwise through an async handle whose callback sets the sprite, and picks
 * the label and which containers and icons show. Deleting asks the parent SandboxMenu for
 * confirmation, then runs its delete coroutine for this slot. The async handle is released when
 * the object is destroyed.
 */
using System;
using JALTETOR.Save;
using BELLENO;
using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace JALTETOR;

public class SandboxSaveThumbnail : UIButton
{
	[SerializeField]
	private GameObject _containerSaveInfo;

	[SerializeField]
	private GameObject _containerEmpty;

	[SerializeField]
	private GameObject _iconAdd;

	[SerializeField]
	private GameObject _iconWarning;

	[SerializeField]
	private UIButton _buttonDelete;

	[SerializeField]
	private GameObject _borderIdle;

	[SerializeField]
	private GameObject _borderSelected;

	[SerializeField]
	private Image _imageScreenshot;

	private SandboxSelectionMenu _parentMenu;

	public SandboxSaveDataAndHeader SaveData { get; private set; }

	public int SlotIndex { get; private set; }

	/// <summary>
	/// Stays a default handle unless the synchronous screenshot load returned null, which is why
	/// OnDestroy checks IsValid before releasing it.
	/// </summary>
	private AsyncOperationHandle<UnityEngine.Object> _asyncHandleScreenshot;

	public void Setup(SandboxSelectionMenu parentMenu, SandboxSaveDataAndHeader saveData, int slotIndex = -1)
	{
		_parentMenu = parentMenu;
		SaveData = saveData;
		SlotIndex = slotIndex;
		// The highlight, screenshot load and label choice all branch on interactable, so it must
		// be set from IsValid before RefreshButton runs.
		interactable = IsValid();
		if (_buttonDelete != null)
		{
			// Clearing first means calling Setup again leaves one delete listener rather than one
			// per call.
			_buttonDelete.OnClick.RemoveAllListeners();
			_buttonDelete.OnClick.AddListener(OnDeletePressed);
		}
		RefreshButton();
	}

	public bool IsValid()
	{
		return IsValid(SlotIndex, SaveData);
	}

	private bool IsValid(int slotIndex, SandboxSaveDataAndHeader saveData)
	{
		// OnePastLatest - 1 is the newest version, so a save from an older version, or a null save
		// for an empty slot, is not valid.
		if (saveData != null && saveData.SandboxSaveData.Version == SandboxSaveVersion.OnePastLatest - 1)
		{
			return saveData.SandboxSaveData.SelectedMode == 0;
		}
		return false;
	}

	private void OnLevelScreenshotLoadCompleted(AsyncOperationHandle<UnityEngine.Object> handle)
	{
		_imageScreenshot.sprite = _asyncHandleScreenshot.Result as Sprite;
	}

	public override void Highlight()
	{
		base.Highlight();
		// Non-interactable slots keep their border unchanged when focused or unfocused.
		if (base.interactable)
		{
			_borderIdle.SetActive(false);
			_borderSelected.SetActive(true);
		}
	}

	public override void Unhighlight()
	{
		base.Unhighlight();
		if (base.interactable)
		{
			_borderIdle.SetActive(true);
			_borderSelected.SetActive(false);
		}
	}

	protected override void RefreshButton()
	{
		if (base.interactable)
		{
			// WaitForCompletion blocks until the screenshot is ready; only if that gives null is
			// the async load started, with the sprite set later in OnLevelScreenshotLoadCompleted.
			Sprite result = SceneManager<Lvl_HUB_Sandbox>.Instance.GetLevelScreenshot(SaveData.SandboxSaveData.LevelID).WaitForCompletion();
			if (result != null)
			{
				_imageScreenshot.sprite = result;
			}
			else
			{
				_asyncHandleScreenshot = SceneManager<Lvl_HUB_Sandbox>.Instance.GetLevelScreenshotAsync(SaveData.SandboxSaveData.LevelID);
				_asyncHandleScreenshot.Completed += OnLevelScreenshotLoadCompleted;
			}
		}
		if (_text != null)
		{
			// Any non-interactable slot, an empty one included, gets the localised new-version
			// warning; a valid save shows its user-defined name.
			base.SetText((!base.interactable) ? new GameStringValue(GlobalStringTable.MenusPath, "HUB_SANDBOX_WARNING_NEW_VERSION_AVAILABLE") : new GameStringValue(SaveData.SandboxSaveData.UserDefinedName));
		}
		// A slot with no save shows the empty container and the add icon; a save that can't be
		// played shows the warning icon.
		_containerEmpty.SetActive(!base.interactable && SaveData == null);
		_containerSaveInfo.SetActive(base.interactable);
		_iconAdd.SetActive(!base.interactable && SaveData == null);
		_iconWarning.SetActive(!base.interactable && SaveData != null);
	}

	protected override void OnDestroy()
	{
		if (_asyncHandleScreenshot.IsValid())
		{
			_asyncHandleScreenshot.Release();
		}
	}

	private void OnDeletePressed()
	{
		GameStringValue gameStringValue = new GameStringValue(SaveData.SandboxSaveData.UserDefinedName);
		// The prompt body is the save's localised name, or an empty string if that is null; the
		// delete coroutine starts only from the prompt's callback, for this thumbnail's slot
		// index.
		_parentMenu.SandboxMenu.GetComponent<SandboxMenu>().ShowConfirmationPrompt(new GameStringValue(GlobalStringTable.MenusPath, "HUB_SANDBOX_CONFIRM_DELETE").GetLocalisedString(), new GameStringValue(GlobalStringTable.MenusPath, "HUB_DELETE").GetLocalisedString(), gameStringValue.GetLocalisedString() ?? "", delegate
		{
			_parentMenu.SandboxMenu.GetComponent<SandboxMenu>().StartCoroutine(_parentMenu.SandboxMenu.DeleteSandboxSave(SlotIndex));
		});
	}
}
