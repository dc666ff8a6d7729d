/*
 * Rebuilds the pause menu each time it opens. It finds a MetagameUI to tell whether the player is
 * on the metamap, wires each PauseMenuButton to its action, shows or hides buttons by context,
 * sets layout spacing from the visible count and shows the back prompt. CloseMenu removes every
 * button listener and the save-refresh subscription, so each OpenMenu must be matched by a
 * CloseMenu or listeners pile up. Settings is loaded as a submenu through Addressables; a helper
 * routes its open and close events to handlers that lock or unlock the pause buttons and re-raise
 * them. Photo mode and radio open through CrossmediaUI and mark this menu closed while they show.
 */
using System;
using TMPro;
using BELLENO.Core.UI;
using BELLENO.Core.UI.LayoutGroup;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.UI;

namespace JALTETOR {

    public partial class PauseMenu : AnimatedMenuBase {

        /// <summary>
        /// Sent when the player asks, from the pause menu, to leave the level for the metagame map.
        /// </summary>
        public class RequestOpenMetagameMapEvent : BELLENO.Core.IGameEvent {
        }

        /// <summary>
        /// One pause-menu UIButton with Inspector flags choosing the contexts it is visible in.
        /// </summary>
        [Serializable]
        public class PauseMenuButton {
            public UIButton Button;
            [SerializeField] bool ShowInMetamap;
            [SerializeField] bool ShowInLevel;
            [SerializeField] bool ShowInRemix;
            [SerializeField] bool ShowInSandbox;

            /// <summary>
            /// Leaves the button non-interactable and adds another click listener on each call, so
            /// CloseMenu's RemoveAllListeners must run before the next Setup or one click invokes
            /// the action twice. The button is visible if any flag matches; ShowInLevel matches
            /// every non-metamap context. For example, with isMetamap false and ShowInLevel true,
            /// the button also shows in remix and sandbox.
            /// </summary>
            public void Setup(UnityEngine.Events.UnityAction listener, bool isMetamap, bool isRemix, bool isSandbox) {
                Button.interactable = false;
                Button.OnClick.AddListener(listener.Invoke);
                Button.gameObject.SetActive((ShowInMetamap && isMetamap) || (ShowInLevel && !isMetamap) || (ShowInRemix && isRemix) || (ShowInSandbox && isSandbox));
            }

            public void SetInteractable(bool interactable) {
                Button.interactable = interactable;
            }
        }

        /// <summary>
        /// Raised from OnSubmenuOpen, after the pause buttons are locked and the prompt hidden.
        /// </summary>
        public event Action SubmenuOpen;
        /// <summary>
        /// Raised from OnSubmenuClosed, after the buttons and prompt are restored and the load
        /// handle released.
        /// </summary>
        public event Action SubmenuClosed;

        [SerializeField]
        PauseMenuButton _resumeButton;
        [SerializeField]
        PauseMenuButton _mapButton;
        [SerializeField]
        PauseMenuButton _quickSaveButton;
        [SerializeField]
        PauseMenuButton _quickLoadButton;
        [SerializeField]
        PauseMenuButton _settingsButton;
        [SerializeField]
        PauseMenuButton _photoModeButton;
        [SerializeField]
        PauseMenuButton _radioButton;
        [SerializeField]
        PauseMenuButton _restartLevelButton;
        [SerializeField]
        PauseMenuButton _quitButton;
        [SerializeField]
        PauseMenuButton _quitToDesktopButton;
        [SerializeField]
        CanvasGroup _radioGroup;

        [SerializeField] TMP_Text _textVersion;

        /// <summary>
        /// RefreshButtonSpacing sets its MinimumSpacing to one of the three spacing values below.
        /// </summary>
        [SerializeField]
        PelteNiaLayoutGroup _buttonsLayoutGroup;
        [SerializeField] float _smallScalingSpacing;
        [SerializeField] float _mediumScalingSpacing;
        [SerializeField] float _largeScalingSpacing;

        [SerializeField]
        HubMenuInputPrompt _inputPrompt;
        [SerializeField]
        HubMenuInputPrompt.PromptData _selectData;
        [SerializeField]
        HubMenuInputPrompt.PromptData _backData;

        [SerializeField]
        AssetReferenceT<GameObject> _preferencesMenuRef;

        /// <summary>
        /// Submenu instance from the latest Addressables load; cleared again in OnSubmenuClosed.
        /// </summary>
        MenuBase _openMenu;


        /// <summary>
        /// Looked up again on every OpenMenu; being non-null is what marks the menu as being on the
        /// metamap.
        /// </summary>
        MetagameUI _metagameUI;



        /// <summary>
        /// Handle of the most recent submenu asset load, released in OnSubmenuClosed.
        /// </summary>
        AsyncOperationHandle<GameObject> _submenuOperationHandle;

        /// <summary>
        /// Guard that is set while a submenu asset loads and opens; further OpenMenu&lt;T&gt; calls
        /// are ignored until onMenuOpened clears it.
        /// </summary>
        bool _openingMenu;
        bool _isInRemix;
        bool _isInSandbox;
        bool _isOnMetamap => _metagameUI != null;

        /// <summary>
        /// Hash of the "minimised" animator bool that Minimise sets.
        /// </summary>
        protected static readonly int MinimiseParam = Animator.StringToHash("minimised");


        public override void OpenMenu() {
            base.OpenMenu();

            // Must run before the Setup calls below, because they read _isOnMetamap through this
            // field.
            _metagameUI = FindObjectOfType<MetagameUI>();

            // Removed again in CloseMenu; without that, a closed menu would keep reacting to save
            // refreshes.
            Bootloader.Events.OnSaveSystemRefreshCompleted += OnSaveSystemRefreshCompleted;
            _resumeButton.Setup(RemoveMenuAndResume, _isOnMetamap, _isInRemix, _isInSandbox);
            _mapButton.Setup(OpenMetagameMap, _isOnMetamap, _isInRemix, _isInSandbox);
            _quickSaveButton.Setup(QuickSave, _isOnMetamap, _isInRemix, _isInSandbox);
            _quickLoadButton.Setup(QuickLoad, _isOnMetamap, _isInRemix, _isInSandbox);
            _settingsButton.Setup(OpenSettings, _isOnMetamap, _isInRemix, _isInSandbox);
            _photoModeButton.Setup(OpenPhotoMode, _isOnMetamap, _isInRemix, _isInSandbox);
            _radioButton.Setup(OpenRadio, _isOnMetamap, _isInRemix, _isInSandbox);
            _restartLevelButton.Setup(RestartLevel, _isOnMetamap, _isInRemix, _isInSandbox);
            _quitButton.Setup(Quit, _isOnMetamap, _isInRemix, _isInSandbox);
            _quitToDesktopButton.Setup(QuitToDesktop, _isOnMetamap, _isInRemix, _isInSandbox);

            // Runs after the Setup calls so that the split-hub check can override the flag-based
            // visibility of the map and restart buttons.
            RefreshButtons();
            // Setup leaves every button non-interactable, so this enables them all. Quick load is
            // narrowed only later, when the save refresh event calls SetQuickLoadButtonState.
            SetButtonsInteractable(true);

            // Clearing first stops repeated opens from stacking prompts; after this the back
            // prompt is the only one.
            _inputPrompt.PromptsData.Clear();
            _inputPrompt.PromptsData.Add(_backData);
            _inputPrompt.Setup();
            CrossmediaUI.Instantiate(_textVersion, GlobalBootstrapper.Coroutines);
        }

        /// <summary>
        /// Undoes the wiring from OpenMenu before the base close. RemoveAllListeners also drops any
        /// other listeners on these buttons.
        /// </summary>
        public override void CloseMenu(IHUDElement requestFrom = null) {
            Bootloader.Events.OnSaveSystemRefreshCompleted -= OnSaveSystemRefreshCompleted;
            _resumeButton.Button.OnClick.RemoveAllListeners();
            _mapButton.Button.OnClick.RemoveAllListeners();
            _quickSaveButton.Button.OnClick.RemoveAllListeners();
            _quickLoadButton.Button.OnClick.RemoveAllListeners();
            _settingsButton.Button.OnClick.RemoveAllListeners();
            _photoModeButton.Button.OnClick.RemoveAllListeners();
            _radioButton.Button.OnClick.RemoveAllListeners();
            _restartLevelButton.Button.OnClick.RemoveAllListeners();
            _quitButton.Button.OnClick.RemoveAllListeners();
            _quitToDesktopButton.Button.OnClick.RemoveAllListeners();

            base.CloseMenu(requestFrom);
        }

        /// <summary>
        /// Called with false while a submenu is open and with true when it closes or when the menu
        /// opens.
        /// </summary>
        void SetButtonsInteractable(bool interactable) {
            _resumeButton.SetInteractable(interactable);
            _mapButton.SetInteractable(interactable);
            _quickLoadButton.SetInteractable(interactable);
            _quickSaveButton.SetInteractable(interactable);
            _settingsButton.SetInteractable(interactable);
            _photoModeButton.SetInteractable(interactable);
            _radioButton.SetInteractable(interactable);
            _restartLevelButton.SetInteractable(interactable);
            _quitButton.SetInteractable(interactable);
            _quitToDesktopButton.SetInteractable(interactable);
        }

        void OnSaveSystemRefreshCompleted() {
            SetQuickLoadButtonState();
        }

        /// <summary>
        /// In the Metagame split hub the map and restart buttons are hidden; in every other hub
        /// they are shown, whatever their flags say. Spacing is then recomputed from the result.
        /// </summary>
        void RefreshButtons() {
            switch (HubMenuHierarchy.CurrentSplitHub) {
                case HubMenuHierarchy.SplitHubWorld.Metagame:
                    _mapButton.Button.gameObject.SetActive(false);
                    _restartLevelButton.Button.gameObject.SetActive(false);
                    break;
                default:
                    _mapButton.Button.gameObject.SetActive(true);
                    _restartLevelButton.Button.gameObject.SetActive(true);
                    break;
            }

            RefreshButtonSpacing();
        }

        /// <summary>
        /// Counts the visible buttons among nine; the resume button is not counted. For example, in
        /// the Metagame hub with map and restart hidden and the other seven visible, the count is 7
        /// and the medium spacing is used.
        /// </summary>
        void RefreshButtonSpacing() {
            int activeButtonsCount = 0;

            // activeSelf reads the button object's own flag, not whether its parents are active.
            if (_mapButton.Button.gameObject.activeSelf) {
                ++activeButtonsCount;
            }

            if (_quickSaveButton.Button.gameObject.activeSelf) {
                ++activeButtonsCount;
            }

            if (_quickLoadButton.Button.gameObject.activeSelf) {
                ++activeButtonsCount;
            }

            if (_settingsButton.Button.gameObject.activeSelf) {
                ++activeButtonsCount;
            }

            if (_photoModeButton.Button.gameObject.activeSelf) {
                ++activeButtonsCount;
            }

            if (_radioButton.Button.gameObject.activeSelf) {
                ++activeButtonsCount;
            }

            if (_restartLevelButton.Button.gameObject.activeSelf) {
                ++activeButtonsCount;
            }

            if (_quitButton.Button.gameObject.activeSelf) {
                ++activeButtonsCount;
            }

            if (_quitToDesktopButton.Button.gameObject.activeSelf) {
                ++activeButtonsCount;
            }

            // A count of 8 or 9 gives small spacing, 7 gives medium, and 6 or fewer gives large.
            if (activeButtonsCount > 7) {
                _buttonsLayoutGroup.MinimumSpacing = _smallScalingSpacing;
            } else if (activeButtonsCount > 6){
                _buttonsLayoutGroup.MinimumSpacing = _mediumScalingSpacing;
            } else {
                _buttonsLayoutGroup.MinimumSpacing = _largeScalingSpacing;
            }
        }

        /// <summary>
        /// Quick load is enabled only away from the metamap and when the saved Objective is above
        /// 1. For example, Objective 1 leaves it disabled and Objective 2 enables it.
        /// </summary>
        void SetQuickLoadButtonState() {
            _quickLoadButton.Button.interactable = !_isOnMetamap && SaveDataManager.Instance.Data.Objective > 1;
        }

        /// <summary>
        /// Does nothing when no MetagameUI was found at open time.
        /// </summary>
        void OpenMetagameMap() {
            if (_metagameUI != null) {
                _metagameUI.OpenMap(false, -1, -1);
            }
        }

        void QuickSave() {
            MuleController.Instance.QuickSave();
        }

        void QuickLoad() {
            MuleController.Instance.QuickLoad();
        }

        void OpenSettings() {
            OpenMenu<PreferencesMenu>(_preferencesMenuRef, null);
        }

        /// <summary>
        /// The Completed callback runs later; a call while an earlier one is still loading or
        /// opening its submenu is ignored. _submenuOperationHandle holds only the latest load, so
        /// a call once the first submenu has opened, before it closes, loses the earlier handle.
        /// </summary>
        void OpenMenu<T>(AssetReferenceT<GameObject> reference, Action<T> preOpenMenu) where T : MenuBase {
            // Ignores the call while an earlier submenu is still loading or opening.
            if (_openingMenu) {
                return;
            }
            // Set before the load starts, so repeated clicks during the asynchronous load are
            // ignored.
            _openingMenu = true;
            // Captured by the Completed callback; the submenu is instantiated as a child of this
            // group.
            MenuGroup menuGroup = FindObjectOfType<MenuGroup>();
            _submenuOperationHandle = reference.LoadAssetAsync<GameObject>();
            _submenuOperationHandle.Completed += op => {
                // The prefab is instantiated here, so CrossmediaUI is later told not to
                // instantiate it again.
                MenuBase menu = Instantiate(op.Result, menuGroup.transform).GetComponent<MenuBase>();
                _openMenu = menu;
                // A fresh helper is created for each submenu and carries its open and close
                // notifications to this menu's handlers.
                PauseMenuAsyncHandleHelper helper = new PauseMenuAsyncHandleHelper();
                helper.SubmenuOpen += OnSubmenuOpen;
                // Wrapped in a lambda because OnSubmenuClosed has an optional parameter and cannot
                // bind directly to a parameterless Action.
                helper.SubmenuClosed += () => OnSubmenuClosed();
                // menu as T gives null if the loaded menu is not a T; the callback runs before the
                // menu is opened.
                preOpenMenu?.Invoke(menu as T);
                _openingMenu = true;
                // _openingMenu clears only when onMenuOpened fires, so the guard covers both the
                // asset load and the open.
                CrossmediaUI.OpenMenu(menu, menuGroup, helper, instantiateMenu: false, onMenuOpened: () => _openingMenu = false);
            };
        }

        /// <summary>
        /// Locks the pause buttons and hides the prompt so input does not reach them under the
        /// submenu.
        /// </summary>
        void OnSubmenuOpen() {
            SetButtonsInteractable(false);
            _inputPrompt.gameObject.SetActive(false);
            SubmenuOpen?.Invoke();
        }

        /// <summary>
        /// Restores the buttons and prompt, then releases the latest load handle so the submenu
        /// asset can be unloaded.
        /// </summary>
        void OnSubmenuClosed(IHUDElement requester = null) {
            SetButtonsInteractable(true);
            _inputPrompt.gameObject.SetActive(true);
            _submenuOperationHandle.Release();
            _openMenu = null;
            SubmenuClosed?.Invoke();
        }

        /// <summary>
        /// In UDK input mode, switches the shared InputSettings to OSK and removes the
        /// quasi-keyboard controller while photo mode shows. settings stays null otherwise, so the
        /// close handler restores only what was changed here.
        /// </summary>
        void OpenPhotoMode() {
            InputSettings settings = null;

            if (InputSettings.Instance.InputMode == PlayerInput.InputMode.UDK) {
                settings = InputSettings.Instance;
                settings.InputMode = PlayerInput.InputMode.OSK;
                settings.Controllers.Remove(PlayerInput.QuasiKeyboardControllerGuid);
            }

            // Once the menu is created, the pause menu is marked not open, its exit handling runs
            // and its prompt is hidden.
            CrossmediaUI.OpenMenu<PhotoModeMenu>(menuTransform => {
                IsOpen = false;
                OnExitMenu();
                _inputPrompt.gameObject.SetActive(false);
                PhotoModeMenu photoModeMenu = menuTransform.GetComponentInChildren<PhotoModeMenu>(true);
                // Restores the input mode and controller captured above, then shows the pause
                // prompt again.
                photoModeMenu.OnMenuClosed += () => {
                    if (settings != null) {
                        settings.InputMode = PlayerInput.InputMode.UDK;
                        settings.Controllers.Add(PlayerInput.QuasiKeyboardControllerGuid);
                    }
                    _inputPrompt.gameObject.SetActive(true);
                };
            });
        }

        void OpenRadio() {
            // Same pattern as photo mode. In addition, the radio canvas group blocks raycasts
            // while the radio menu is open and stops blocking them when it closes.
            CrossmediaUI.OpenMenu<RadioMenu>(menuTransform => {
                IsOpen = false;
                OnExitMenu();
                _inputPrompt.gameObject.SetActive(false);
                _radioGroup.blocksRaycasts = true;

                RadioMenu radioMenu = menuTransform.GetComponentInChildren<RadioMenu>(true);
                radioMenu.OnMenuClosed += () => {
                    _inputPrompt.gameObject.SetActive(true);
                    _radioGroup.blocksRaycasts = false;
                };
            });
        }

        void RestartLevel() {
            // Confirmation popup parented to this menu's transform, with localised title and cost
            // text; the chosen option goes to OnRestartLevelOptionSelected.
            QuestionPopup popup = Instantiate(PrefabManager.Prefab.QuestionPopupSmall);
            popup.Open(LocalisationSystem.GetLocalisedValue("PauseMenu_Restart"), LocalisationSystem.GetLocalisedValue("MENU_POPUP_RESTART_COST"), OnRestartLevelOptionSelected, transform);
        }

        /// <summary>
        /// Option 0 (restart) reloads the level; any other choice, such as cancel, only closes the popup.
        /// </summary>
        bool OnRestartLevelOptionSelected(int option) {
            if (option == 0) {
                LevelSystem.ReloadLevel();
            }
            return true;
        }

        void Quit() {
            // Sends the player back to the hub at the level picker page.
            MuleController.Instance.ToHub(null, HubMenuManager.HubMenuPage.LEVEL_PICKER, true);
        }

        void QuitToDesktop() {
            // Application.Quit has no effect in the Unity editor.
            Application.Quit();
        }

        /// <summary>
        /// Compares exact runtime types, so a subclass of OptionsMenu does not match. Throws if
        /// element is null.
        /// </summary>
        public override bool IgnoreCloseRequestFrom(IHUDElement element) {
            return element.GetType() == typeof(OptionsMenu);
        }

        /// <summary>
        /// Drives the "minimised" bool on the _animator inherited from the base class.
        /// </summary>
        public void Minimise(bool minimise) {
            _animator.SetBool(MinimiseParam, minimise);
        }
    }
}
