/*
 * Declares a Unity menu component for creating a new sandbox. It holds inspector-assigned
 * references to the map and mode containers, four tabs, three inspector panels, a scroll view with
 * its list item prefab, the settings menu, input prompt data and the mode buttons. It also keeps
 * runtime state for the parent menu, settings, game mode, chosen level, highlighted list item,
 * sandbox mode and current menu mode. ShowLevelSelectMenu routes through SetMenuMode, and
 * CreateNewMenu exposes the instance itself as the AnimatedMenuBase.
 */
using System;
using System.Collections.Generic;
using JALTETOR;
using BELLENO;
using BELLENO.Core;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using BELLENO.Game;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
    /// <summary>
    /// Besides being an animated menu, it serves as an IScrollViewContentDataProvider, so a scroll
    /// view can ask it for an item count, an item prefab, the data for each index, and a callback
    /// for each created item.
    /// </summary>
    public class SandboxCreateNewMenu :
        AnimatedMenuBase,
        IScrollViewContentDataProvider
    {
        /// <summary>
        /// Being static, one value is shared by every instance of the menu and its subclasses.
        /// </summary>
        protected static readonly int EditParam;

        [SerializeField]
        private GameObject _containerMaps;

        [SerializeField]
        private InputDeviceFilterComponent _consoleCloseButton;

        [SerializeField]
        private GameObject _containerModes;

        [SerializeField]
        private UITab _tabSelectMap;

        [SerializeField]
        private UITab _tabSelectMode;

        [SerializeField]
        private UITab _tabSelectMapComplete;

        [SerializeField]
        private UITab _tabSelectModeComplete;

        [SerializeField]
        private SandboxCreateNewLevelInspector _createNewInspectorLevel;

        [SerializeField]
        private SandboxCreateNewModeInspector _createNewInspectorMode;

        [SerializeField]
        private SandboxCreateNewSaveInspector _createNewInspectorStartLevel;

        [SerializeField]
        private ScrollViewContent _scrollViewContent;

        [SerializeField]
        private SandboxLevelListItemUI _prefabListItem;

        [SerializeField]
        private UIButton _settingsCloseButton;

        [SerializeField]
        private SandboxSettingsMenu _settingsMenu;

        /// <summary>
        /// Uses the two-binding prompt type, while the edit and stop-edit prompts below use the
        /// single PromptData type.
        /// </summary>
        [SerializeField]
        private HubMenuInputPrompt.PromptDataTwoBindings _settingsTabPrompt;

        [SerializeField]
        private HubMenuInputPrompt.PromptData _settingsEditPrompt;

        [SerializeField]
        private HubMenuInputPrompt.PromptData _settingsStopEditPrompt;

        [SerializeField]
        private HubMenuInputPrompt.PromptDataTwoBindings _settingsEditCurrentPrompt;

        /// <summary>
        /// Serialized array of mode list items, set in the inspector rather than built at runtime.
        /// </summary>
        [SerializeField]
        private SandboxModeListItemUI[] _modeButtons;

        [SerializeField]
        private UIButton _selectModeButton;

        /// <summary>
        /// The five values take the underlying integers 0 to 4 in declaration order, so reordering
        /// them changes any stored or compared numeric value.
        /// </summary>
        public enum EMenuMode
        {
            LevelSelect,
            ModeSelect,
            Settings,
            Start,
            CreateNew
        }

        public enum ESandboxMode
        {
            Standard,
            Creative,
            Challenge,
            Custom,
            /// <summary>
            /// Num gets the value 4, one past Custom, which equals the count of real modes before
            /// it. New modes must go above it to keep that count right.
            /// </summary>
            Num
        }

        private SandboxMenu _parentMenu;

        private SandboxSettings _sandboxSettings;

        /// <summary>
        /// Starts as LevelSelect, the zero value, until another mode is assigned.
        /// </summary>
        private EMenuMode _currentMenuMode;

        /// <summary>
        /// Starts as Standard, the zero value, until a mode is chosen.
        /// </summary>
        private ESandboxMode _selectedSandboxMode;

        /// <summary>
        /// Null until a list is assigned, as reference fields default to null.
        /// </summary>
        private List<SandboxLevelItemData> _data;

        private GameModeSandbox _gameMode;

        private LevelConfig _selectedLevel;

        private SandboxLevelListItemUI _selectedListItem;

        private Action _onStartSandbox;

        /// <summary>
        /// Both flags start false.
        /// </summary>
        private bool _loadingSandbox;

        private bool awaitingScrollviewRefresh;

        public void Setup(
          GameModeSandbox gameMode,
          SandboxMenu parentMenu,
          SandboxSettings settings,
          Action onStart)
        {
        }

        protected override void Awake()
        {
        }

        public void SetConsoleCloseButtonActiveOverride(bool activeOverride)
        {
        }

        public void SetMenuMode(EMenuMode mode)
        {
        }

        public override void OpenMenu()
        {
        }

        public void OnCloseSettings()
        {
        }

        public void SelectCurrentLevel()
        {
        }

        public void SelectCurrentMode()
        {
        }

        private void OnLevelTabClicked()
        {
        }

        private void OnModeTabClicked()
        {
        }

        public override void CloseMenu(IHUDElement requestFrom = null)
        {
        }

        public override void UpdateInput()
        {
        }

        public void OnInputMethodChanged()
        {
        }

        private void RefreshData()
        {
        }

        public int GetItemDataCount()
        {
            return 0;
        }

        public ScrollViewItem GetItemPrefab()
        {
            return null;
        }

        /// <summary>
        /// Takes an index into the provider's items; any list size check belongs here, since the
        /// scroll view passes indices against GetItemDataCount.
        /// </summary>
        public ScrollViewItem.IData GetItemData(int index)
        {
            return null;
        }

        public void OnItemCreated(ScrollViewItem item)
        {
        }

        public void OnButtonEvent(SandboxLevelListItemUI listItem, bool bForce = false)
        {
        }

        public void OnHighlightItem(SandboxLevelListItemUI listItem)
        {
        }

        private void SetSelectedLevel(LevelConfig level)
        {
        }

        public void OnHighlightMode(ESandboxMode mode)
        {
        }

        public void OnButtonMode(ESandboxMode mode)
        {
        }

        public void OnBackButtonPressed()
        {
        }

        public string GetModeNameText(ESandboxMode mode)
        {
            return null;
        }

        public string GetModeDescriptionText(ESandboxMode mode)
        {
            return null;
        }

        /// <summary>
        /// Takes a setting index as well as the mode, so one mode can yield several setting
        /// strings.
        /// </summary>
        public string GetModeSettingText(ESandboxMode mode, int index)
        {
            return null;
        }

        public void StartSandbox()
        {
        }

        /// <summary>
        /// The menu that the inspectors register with and navigate through.
        /// </summary>
        public AnimatedMenuBase CreateNewMenu => this;

        /// <summary>
        /// The save name the menu opened with, restored when a rename is cancelled.
        /// </summary>
        public string OriginalSaveName { get; private set; }

        public void SaveAndLoadLevel(string saveName)
        {
        }

        public void ShowLevelSelectMenu()
        {
            // Delegates entirely to SetMenuMode, so any change to how level select is shown
            // belongs there, not here.
            SetMenuMode(EMenuMode.LevelSelect);
        }

        public void RefreshInputPrompts()
        {
        }
    }
}
