/*
 * Fills a side panel of the sandbox selection menu with a save's details: name, level, date and
 * time, funds, campus rank progress, staff and student counts, course icons and the level
 * screenshot. Setup wires both buttons to start the sandbox, registers the panel with the
 * selection menu and subscribes to the save system's initialisation event. The panel is therefore
 * refilled whenever save data is initialised, as well as when SetSandboxData is called. Opening
 * subscribes to input-method changes and adds a push-notification override, and closing removes
 * both, so the two calls must stay paired.
 */
using System.Collections.Generic;
using I2.Loc;
using TMPro;
using JALTETOR.Save;
using BELLENO.Core.Input;
using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
    public class SandboxSaveInspector : AnimatedMenuBase
    {
        [SerializeField]
        private UIButton _buttonSaveStart;

        [SerializeField]
        private UIButton _buttonSaveEdit;

        [SerializeField]
        private TMP_Text _saveNameText;

        [SerializeField]
        private TMP_Text _levelNameText;

        [SerializeField]
        private TMP_Text _saveDataDateText;

        [SerializeField]
        private TMP_Text _saveDataTimeText;

        [SerializeField]
        private TMP_Text _campusLevelText;

        [SerializeField]
        private ProgressBar _campusLevelProgressBar;

        [SerializeField]
        private WidgetBar _averageHappinessProgressBar;
		
        [SerializeField]
        private TMP_Text _campusFundsText;

        [SerializeField]
        private TMP_Text _campusKudoshText;

        [SerializeField]
        private TMP_Text _campusYearText;

        [SerializeField]
        private TMP_Text _campusMonthText;

        [SerializeField]
        private TMP_Text _campusStaffNumberText;

        [SerializeField]
        private TMP_Text _campusStudentNumberText;

        [SerializeField]
        private Image _imageLevelSaveScreenshot;

        [SerializeField]
		private List<MetagameLevelCourseIcon> _courseIcons;

        private SandboxSelectionMenu _parentMenu;

        private GameModeSandbox _gameMode;

        private SaveSystem _saveSystem;

        private Texture2D _screenshotTexture;

        public override bool ShouldCloseOtherMenus => false;

        public override bool ShouldFocusOnOpen => false;

        protected override void Awake()
        {
            base.Awake();
            // Right from Start and Left from Edit link the two buttons as a horizontal pair.
            _buttonSaveStart.SetNavigation(onRight: _buttonSaveEdit);
            _buttonSaveEdit.SetNavigation(onLeft: _buttonSaveStart);
        }

        public void Setup(SandboxSelectionMenu parentMenu)
        {
            _parentMenu = parentMenu;
            _buttonSaveStart.CancelSelectCallback = () => { _parentMenu.SelectionMenu.NavigateFocus(_buttonSaveStart);};
            // Both buttons submit to the same StartSandbox call.
            _buttonSaveStart.SubmitCallback = _parentMenu.StartSandbox;
            _buttonSaveEdit.CancelSelectCallback = () => { _parentMenu.SelectionMenu.NavigateFocus(_buttonSaveEdit);};
            _buttonSaveEdit.SubmitCallback = _parentMenu.StartSandbox;
            _parentMenu.SelectionMenu.AddInspector(this);

            _gameMode = _parentMenu.GameMode;
            _saveSystem = SaveSystem.GetInstance();
            // Subscribes to every save-data initialisation; any earlier subscription is removed
            // first.
            _saveSystem.OnSaveDataInitialised -= InitialiseForSave;
            _saveSystem.OnSaveDataInitialised += InitialiseForSave;

            // The canvas renders with the selection menu's UI camera.
            GetComponent<Canvas>().worldCamera = _parentMenu.SelectionMenu.UICamera;
        }

        protected override void OnDestroy()
        {
            // The save system outlives the inspector, so the handler is removed here.
            if (_saveSystem != null)
                _saveSystem.OnSaveDataInitialised -= InitialiseForSave;
            base.OnDestroy();
        }

        public void InitialiseForSave(SandboxSaveDataAndHeader saveData, SaveFileHeader saveHeader)
        {
            // A null header leaves the panel unchanged. SetSandboxData always builds a header, so
            // it passes this check when its save data is not null.
            if (saveHeader == null)
            {
                return;
            }

            // The displayed save name comes from the game mode, not from the save data or the
            // header.
            _saveNameText.text = _gameMode.SaveName;
            _levelNameText.text = saveData.LevelName;
            _campusFundsText.text = "$" + NumberFormatter.ThousandSeparators(saveData.SandboxSaveData.Cash);
            _campusKudoshText.text = saveData.SandboxSaveData.Kudosh.ToString();
            _campusYearText.text = ScriptLocalization.Campus.Year;
            _campusMonthText.text = GameStringUtils.FormatMonth(saveData.SandboxSaveHeader.Date.Month);
            _campusStaffNumberText.text = DemographicSystem.GetStaffCount(saveData).ToString();
            _campusStudentNumberText.text = DemographicSystem.GetStudentCount(saveData).ToString();
            _saveDataDateText.text = string.Format("{0}/{1}", saveData.SandboxSaveHeader.Date.Day.ToString("00"), saveData.SandboxSaveHeader.Date.Month.ToString("00"));
            // Each part is zero-padded by hand, so hour 9 and minute 5 give "09:05".
            _saveDataTimeText.text = string.Format("{0}:{1}", ((saveData.SandboxSaveHeader.Date.Hour < 10) ? "0" : "") + saveData.SandboxSaveHeader.Date.Hour.ToString(), ((saveData.SandboxSaveHeader.Date.Minute < 10) ? "0" : "") + saveData.SandboxSaveHeader.Date.Minute.ToString());

            int campusLevel = saveData.CampusRank;
            int campusCap = SaveSystem.GetInstance().CampusProgression.GetLevelCap(campusLevel);
            int campusFloor = SaveSystem.GetInstance().CampusProgression.GetLevelFloor(campusLevel);
            // The progress is the fraction of XP from the rank's floor to its cap. For example,
            // floor 100, cap 200 and XP 150 give 0.5. A zero span gives 0 instead of dividing by
            // zero.
            float progressRaw = campusCap - campusFloor != 0 ? (float)(saveData.CampusRankXP - campusFloor) / (campusCap - campusFloor) : 0;
            _campusLevelText.text = campusLevel.ToString();
            _campusLevelProgressBar.Progress = progressRaw;
            _averageHappinessProgressBar.Set(0.5f, true);

            for(int i = 0; i < _courseIcons.Count; i++)
            {
                // The first NumberOfSelectedCourses icons show the game mode's courses, and the
                // remaining icons are set up with null.
                if(i < _gameMode.NumberOfSelectedCourses) _courseIcons[i].Setup(_gameMode.SelectedCourses[i].LiteDefinition);
                else _courseIcons[i].Setup(null);
            }

            // Reads the screenshot from the loaded level config's already-loaded asset, treated as
            // a Sprite. A missing asset or texture leaves the image sprite null.
            _screenshotTexture = (Texture2D)(SaveSystem.GetInstance().LoadedLevelConfig.SandboxLevelScreenshot.Asset as Sprite)?.texture;
            _imageLevelSaveScreenshot.sprite = !_screenshotTexture ? 
                null : 
                Sprite.Create(_screenshotTexture, new Rect(0, 0, _screenshotTexture.width, _screenshotTexture.height), new Vector2(0.5f, 0.5f));
        }

		public override void OpenMenu()
		{
            base.OpenMenu();
            // Runs the handler once so the panel matches the current input method before later
            // changes arrive.
            OnInputMethodChanged();
            InputManager.Instance.OnInputMethodChanged += OnInputMethodChanged;

            PushNotificationSystem.AddDisplayableOverride();
        }

		public override void CloseMenu(IHUDElement requestFrom = null)
		{
            base.CloseMenu(requestFrom);
            InputManager.Instance.OnInputMethodChanged -= OnInputMethodChanged;
            
            PushNotificationSystem.RemoveDisplayableOverride();
        }

        /// <summary>
        /// Shows the save of the selected slot.
        /// </summary>
        public void SetSandboxData(SandboxSaveDataAndHeader saveData, int slotIndex)
        {
            if (saveData != null)
            {
                // Builds a header from the save data's own name, level and timestamp, so the panel
                // can be filled without a loaded header. Null save data leaves the panel as it
                // was.
                InitialiseForSave(saveData, new SaveFileHeader { Name = saveData.SandboxSaveData.UserDefinedName, LevelName = saveData.LevelName, Timestamp = saveData.SandboxSaveHeader.Date });
            }
        }

        public void ClickStart()
        {
            // Runs the same action as submitting the Start button, which is nothing if Setup has
            // not assigned it.
            _buttonSaveStart.SubmitCallback?.Invoke();
        }

        public void OnClose()
        {
            // Closing only when open keeps the close logic from running twice, including the input
            // and notification unsubscription.
            if (IsOpen)
            {
                CloseMenu();
            }
        }

        public void OnSettingsOpened()
        {
            // Hides the save menu at once while settings are shown, and OnSettingsClosed opens it
            // again.
            MenuStack.Instance.SaveMenu.CloseMenuImmediately();
        }

        public void OnSettingsClosed()
        {
            MenuStack.Instance.SaveMenu.OpenMenu();
        }

		public override void UpdateInput()
		{
            
        }

        public void OnInputMethodChanged()
        {
            UpdateInput();
		}
	}
}
