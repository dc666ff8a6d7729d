/*
 * Drives the level editor's on-screen panel. Buttons, dropdowns and keys are routed to a
 * LevelEditorInstance, and its state is shown back as titles, debug text, background colours and
 * button enablement. Setup must run before anything else: it caches the editor instance, its
 * config and the game events, subscribes to editor and item events, disables gameplay scripts, and
 * builds the pop-out button panels; Destroy reverses the listeners, clipboards and plot visuals.
 * FrameUpdate advances timers with Time.deltaTime, reads per-frame key presses and decides whether
 * GameManager runs reachability checks, while OnRender draws plot bounds and overlays. Button
 * availability is first computed into the _allowed flags by UpdateButtonsAllowedStatus (from
 * editor status, plot selection and the busy flag), then pushed to the buttons by
 * RefreshUIButtons, so the two are called in that order.
 */
using System.Collections;
using System.Collections.Generic;
using BELLENO.Core;
using BELLENO.Core.UI;
using JALTETOR.BuildEvents;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using I2.Loc;

namespace JALTETOR.GameLevelEditor
{
    public partial class LevelEditorUI : MonoBehaviour
    {
        #region INSPECTOR

        /// <summary>
        /// Heading label set by RefreshUIModeTitle to the editor or gameplay wording, depending on
        /// LevelEditorInstance.Status.
        /// </summary>
        [SerializeField]
        private TMP_Text _textModeTitle;
        [SerializeField]
        private TMP_Text _textScenarioAsset;
        /// <summary>
        /// Rich-text label shared by two writers. RefreshUIDebugText fills it in white, and
        /// ShowLastReachabilityCheckResults replaces it with a yellow result message.
        /// </summary>
        [SerializeField]
        private TMP_Text _textDebug;

        /// <summary>
        /// Shown only while the flash-message timer is positive; RefreshUIFlashMessage toggles it
        /// each frame.
        /// </summary>
        [SerializeField]
        private GameObject _panelFlashMessage;
        [SerializeField]
        private TMP_Text _textFlashMessage;

        /// <summary>
        /// Background tinted with the config colour of the current layer, so the dropdown's colour
        /// matches the overlay colour for that layer.
        /// </summary>
        [SerializeField]
        private Image _imageCurrentLayerBG;
        [SerializeField]
        private TMP_Dropdown _dropdownCurrentLayer;

        [SerializeField]
        private Image _imageCurrentTileTypeBG;
        [SerializeField]
        private TMP_Dropdown _dropdownCurrentTileType;

        [SerializeField]
        private Image _imageCurrentAudioAmbienceBG;
        [SerializeField]
        private TMP_Dropdown _dropdownCurrentAudioAmbience;

        [SerializeField]
        private GameObject _panelInfo;

        /// <summary>
        /// Scroll view over the plot rows; CentreScrollListOnPlotItem moves its vertical position
        /// to bring a selected plot into view.
        /// </summary>
        [SerializeField]
        private ScrollRect _plotTableScrollRect;
        /// <summary>
        /// Parent transform for every instantiated plot row; UpdateScrollableContentAreaSize
        /// resizes its RectTransform to the stacked height of the rows.
        /// </summary>
        [SerializeField]
        private GameObject _plotTableContent;
        /// <summary>
        /// Prefab that must carry a PlotUIItem component, because CreatePlotUIItem reads it with
        /// GetComponent and calls Setup on it.
        /// </summary>
        [SerializeField]
        private GameObject _plotItemUIPrefab;

        [SerializeField]
        private UIButton _buttonEditPlot;
        [SerializeField]
        private UIButton _buttonMovePlot;
        [SerializeField]
        private UIButton _buttonMergePlots;
        [SerializeField]
        private UIButton _buttonEditAmbience;
        [SerializeField]
        private UIButton _buttonUseCameraBorder;
        [SerializeField]
        private UIButton _buttonReloadScenario;
        [SerializeField]
        private UIButton _buttonSaveScenario;
        [SerializeField]
        private UIButton _buttonResetLevel;
        [SerializeField]
        private UIButton _buttonAddPlot;
        [SerializeField]
        private UIButton _buttonRemovePlot;
        [SerializeField]
        private UIButton _buttonUp;
        [SerializeField]
        private UIButton _buttonDown;
        [SerializeField]
        private UIButton _buttonSelectionToLayer;
        [SerializeField]
        private UIButton _buttonValidate;
        [SerializeField]
        private UIButton _buttonValidateCurrent;
        [SerializeField]
        private UIButton _buttonReachability;

        [SerializeField]
        private UIButton _buttonClearLandscape;
        [SerializeField]
        private UIButton _buttonLandscapeAllLayers;
        [SerializeField]
        private UIButton _buttonLandscapeCopy;
        [SerializeField]
        private UIButton _buttonLandscapePaste;

        [SerializeField]
        private UIButton _buttonClearLayerItems;
        [SerializeField]
        private UIButton _buttonLayerItemsCopy;
        [SerializeField]
        private UIButton _buttonLayerItemsPaste;

        [SerializeField]
        private UIButton _buttonRenamePlot;

        /// <summary>
        /// Root of one pop-out button group; SetupButtonPanel scans its direct children by name to
        /// find the dropdown button and the buttons it reveals.
        /// </summary>
        [SerializeField]
        private GameObject _buttonPanelModes;
        [SerializeField]
        private GameObject _buttonPanelLayerItems;
        [SerializeField]
        private GameObject _buttonPanelLandscape;
        [SerializeField]
        private GameObject _buttonPanelSaveLoad;

        /// <summary>
        /// Labels of the reorder buttons, tinted red while a level reachability check runs with
        /// plot editing allowed, and reset to white when it completes.
        /// </summary>
        [SerializeField]
        private TMP_Text _textButtonUp;
        [SerializeField]
        private TMP_Text _textButtonDown;

        #endregion // INSPECTOR

        #region PRIVATE_DATA

        private const string cReachabilityMessageBase = "Checking level reachability ... ";

        /// <summary>
        /// Seconds between reloads of the dynamic text timer in UpdateDynamicTextItems.
        /// </summary>
        private const float cDynamicTextItemsPeriod = 2.0f;

        // *** Colours for unit capsule drawing...

        private static Color cClr_Default = new Color(0.20f, 0.60f, 0.80f, 0.50f);
        private static Color cClr_Interaction = new Color(0.85f, 0.80f, 0.60f, 1.0f);
        private static Color cClr_InteractionLine = new Color(0.35f, 0.35f, 0.35f, 1.0f);
        private static Color cClr_Arrival = new Color(0.54f, 0.17f, 0.89f, 1.0f);
        private static Color cClr_ArrivalDefault = new Color(1.00f, 0.55f, 0.00f, 1.0f);
        private static Color cClr_OffNavMesh = new Color(0.75f, 0.19f, 0.19f, 0.50f);

        private const bool cLineDepthTest = false;        // Whether to render drawn lines using depth-test
        /// <summary>
        /// Because this is false, OnButtonSaveScenarioInternal goes straight to SaveScenario and
        /// the "save anyway" confirmation path is not reached.
        /// </summary>
        private const bool cValidateBeforeSaving = false; // Whether validation check is run before a scenario is saved

        private const float cDrawOffsetY = 0.25f;   // Offset to apply to drawn lines

        #endregion // PRIVATE_DATA


        #region PUBLIC_PROPERTIES

        // *** EXPOSED INSTANCE VARIABLE GETTERS/SETTERS

        public LevelEditorInstance LevelEditorInstance { get; private set; } = null;

        /// <summary>
        /// Taken from LevelEditorInstance.LevelEditorConfig in Setup; it supplies menu option
        /// lists, colours, materials and the overlay height step.
        /// </summary>
        public LevelEditorConfig Config { get; private set; } = null;

        #endregion // PUBLIC_PROPERTIES


        #region PRIVATE_PROPERTIES

        /// <summary>
        /// Cached from GameManager in Setup; RemoveListeners unsubscribes through this same
        /// reference, so it must not be replaced between Setup and Destroy.
        /// </summary>
        public GameEvents GameEvents { get; private set; } = null;


        /// <summary>
        /// Exposes the live row list itself, so callers see and can affect the same list this class
        /// iterates.
        /// </summary>
        public List<PlotUIItem> PlotUIItems { get { return _plotUIItems; } }

        public LevelEditorPlotVisualOverlayConfig PlotVisualOverlayConfig { get { return _plotVisualOverlayConfig; } }


        /// <summary>
        /// Read-only view of the reachability toggle; FrameUpdate combines it with editor status
        /// and the busy flag before enabling GameManager checks.
        /// </summary>
        public bool PerformReachabilityValidation { get { return _bPerformReachabilityValidation; } }

        #endregion // PRIVATE_PROPERTIES


        #region PRIVATE_DATA

        /// <summary>
        /// One row per plot, in the order rows were added. A row's list index sets its scroll
        /// position in CentreScrollListOnPlotItem and its layout slot in UpdatePlotItemRowUIs.
        /// </summary>
        private List<PlotUIItem> _plotUIItems = new List<PlotUIItem>();

        /// <summary>
        /// Text of the current flash message; it is copied into the label only while
        /// _flashMessageTimer is above zero.
        /// </summary>
        private string _flashMessageStr = null;
        /// <summary>
        /// Seconds left for the flash message. SetFlashMessage restarts it and UpdateFlashMessage
        /// counts it down, clamping at zero.
        /// </summary>
        private float _flashMessageTimer = 0.0f;
        private float _flashMessageDuration = 0.0f;

        /// <summary>
        /// Countdown reloaded to cDynamicTextItemsPeriod whenever it reaches zero or below.
        /// </summary>
        private float _dynamicTextItemsTimer = 0.0f;
        private float _showAllItemPositionsTimer = 0.0f;

        /// <summary>
        /// Block of permission flags. Each one is rewritten by UpdateButtonsAllowedStatus and read
        /// by RefreshUIButtons, so changing one by hand lasts only until the next status update.
        /// </summary>
        private bool _allowedButtonReloadScenario = false;
        private bool _allowedButtonUseCameraBorder = false;
        private bool _allowedButtonSaveScenario = false;
        private bool _allowedButtonResetLevel = false;
        private bool _allowedButtonAddPlot = false;
        private bool _allowedButtonRemovePlot = false;
        private bool _allowedButtonEditPlot = false;
        private bool _allowedButtonMovePlot = false;
        private bool _allowedButtonMergePlots = false;
        private bool _allowedButtonEditAmbience = false;
        private bool _allowedButtonSelectionToLayer = false;
        private bool _allowedButtonValidate = false;
        private bool _allowedButtonReachability = false;
        private bool _allowedButtonClearLandscape = false;
        private bool _allowedButtonClearLayerItems = false;
        private bool _allowedButtonRenamePlot = false;
        private bool _allowedButtonsLandscape = false;

        /// <summary>
        /// True while a PageUp/PageDown height offset is in effect, so that releasing both keys
        /// resets the overlays once rather than every frame.
        /// </summary>
        private bool _plotVisualHeightAdjustApplied = false;
        /// <summary>
        /// Toggled with the P key; when true, OnRender skips all overlay drawing except plot
        /// bounds. It is forced back to false during live-mode gameplay.
        /// </summary>
        private bool _plotVisualsHidden = false;

        /// <summary>
        /// Gates DebugRenderItemPositions in OnRender.
        /// </summary>
        private bool _showAllItemPositions = false;

        /// <summary>
        /// Reachability toggle driven by the reachability button; reflected as that button's on
        /// state.
        /// </summary>
        private bool _bPerformReachabilityValidation = false;
        /// <summary>
        /// Set from the start of a level reachability check until it completes. While set, every
        /// button is disabled and FrameUpdate turns GameManager's reachability checks off.
        /// </summary>
        private bool _bUIBusy = false;

        private LevelEditorPlotVisualOverlayConfig _plotVisualOverlayConfig = null;

        // For reachability checks...
        private float _showLastReachabilityCheckResultTimer = 0.0f;
        /// <summary>
        /// Results passed in by the last completed level check; shown by
        /// ShowLastReachabilityCheckResults while _showLastReachabilityCheckResultTimer is
        /// positive.
        /// </summary>
        private List<ReachabilityManager.DebugCheckResult> _lastreachabilityCheckResults = null;
        private List<GameItemInstance> _invalidItems = null;

        /// <summary>
        /// Scene terrain used as the source when copying landscape data; Setup stops early if it is
        /// null.
        /// </summary>
        private Terrain _sceneTerrain = null;

        /// <summary>
        /// Copied landscape; null means nothing to paste, which disables the paste button. Any plot
        /// tile change discards it.
        /// </summary>
        private Landscape _clipboardLandscape = null;

        /// <summary>
        /// Copied plot items; kept across tile changes only while the changed plot is the one they
        /// were copied from.
        /// </summary>
        private PlotLayerClipboard _clipboardPlotItems = null;

        private int _arrivalItemIndexIncrementer = 0;
        private int _activationItemIndexIncrementer = 0;

        private int _invalidReachabilityItemIndex = 0;
        private int _invalidReachabilityItemEndIndex = 0;
        private int _invalidItemsIndex = 0;

        #endregion // PRIVATE_DATA


        #region PUBLIC_METHODS

        /// <summary>
        /// Wires this UI to an editor instance. The steps run in this order: config materials
        /// first, then listeners, then the gameplay scripts are disabled and the terrain is
        /// fetched.
        /// </summary>
        public void Setup(LevelEditorInstance levelEditorInstance)
        {
            LevelEditorInstance = levelEditorInstance;
            Config = levelEditorInstance.LevelEditorConfig;

            GameEvents = GameManager.Instance.GameEvents;

            // Material colours are prepared before anything that draws plot overlays reads them.
            UpdateConfigMaterials();


            // Setup all listeners we need...
            AddListeners();


            // Disable the game scripts (that are screwing with drag and drop)
            MechanicalBallControlScript mechanicalBallControlScript = GameControl.control.mechanicalBallControlScript;
            // Disabled together with the cursor mode manager and the utility item panel's move
            // script, so that drag and drop in the editor is not handled by gameplay input as
            // well.
            mechanicalBallControlScript.enabled = false;

            CursorModeManager cursorModeManager = GameControl.control.cursorModeManager;
            cursorModeManager.enabled = false;

            UtilityItemPanel utilityItemPanel = GameControl.control.utilityItemPanel;
            utilityItemPanel.MoveAndCookScript.enabled = false;
            // Hides the utility items button while the editor is active.
            utilityItemPanel.buttonUtilityItems.gameObject.SetActive(false);


            // Get initial terrain ref...
            _sceneTerrain = GameControl.control.Terrain;
            // With no terrain, the method returns here, so button panels, the first RefreshUI and
            // tooltips are not set up; listeners are already attached by then.
            if (_sceneTerrain == null)
            {
                Debug.LogError($"Scene terrain not found.");
                return;                    
            }


            // Setup buttons...
            SetupButtonPanels();


            // Refresh...
            RefreshUI();

            // Setup tooltips...
            SetupTooltips();
        }

        /// <summary>
        /// Tear-down counterpart of Setup. It drops both clipboards, releases config materials,
        /// clears overlay instances and plot rows, and then unsubscribes the handlers added in
        /// AddListeners.
        /// </summary>
        public void Destroy()
        {
            DestroyClipboardLandscape();
            DestroyClipboardPlotItems();

            DestroyConfigMaterials();


            // Clear all plot visuals...
            _plotVisualOverlayConfig.ClearInstances();

            // Clear plots from list...
            ClearPlotUIItems();        


            // Remove all listeners...
            RemoveListeners();


            // Finally, enable the reachability check that's normally happeing while playing the game...
            if (LevelEditorInstance.Status == LevelEditorInstance.EStatus.Gameplay)
                GameManager.Instance.PerformLevelReachabilityChecks = true;
        }

        /// <summary>
        /// Full refresh. The permission flags are recomputed before RefreshUIButtons reads them;
        /// the remaining refreshes are independent labels and background colours.
        /// </summary>
        public void RefreshUI()
        {
            UpdateButtonsAllowedStatus();
            RefreshUIButtons();
            RefreshUIDebugText();

            RefreshUIModeTitle();
            RefreshUIScenarioAssetName();

            RefreshUIPlotToggles();
            RefreshUICurrentLayerBG();
            RefreshUICurrentTileTypeBG();
            RefreshUICurrentAudioAmbienceBG();
        }

        /// <summary>
        /// Re-localizes all I2 Localization targets so localized text is current before the info
        /// panel becomes visible.
        /// </summary>
        public void Show()
        {
            I2.Loc.LocalizationManager.LocalizeAll();

            _panelInfo.SetActive(true);
        }

        public void Hide()
        {
            _panelInfo.SetActive(false);
        }

        /// <summary>
        /// Replaces any message already showing and restarts its countdown. With the default, the
        /// panel stays up for 4 seconds of accumulated Time.deltaTime.
        /// </summary>
        public void SetFlashMessage(string messageStr, float duration = 4.0f)
        {
            _flashMessageStr = messageStr;
            _flashMessageDuration = duration;
            _flashMessageTimer = duration;
        }

        public void OnUnSelectPlot(FloorAreaPlotInstance plot)
        {
        }

        /// <summary>
        /// Scrolls the plot table so the selected plot's row comes into view.
        /// </summary>
        public void OnSelectPlot(FloorAreaPlotInstance plot, bool bUpdateListScrollArea = true)
        {
            CentreScrollListOnPlotItem(plot);
        }

        /// <summary>
        /// Destroys every row's GameObject and then empties the list, so no entry is left pointing
        /// at a destroyed row.
        /// </summary>
        public void ClearPlotUIItems()
        {
            for (int i = 0; i < _plotUIItems.Count; i++)
            {
                DestroyPlotUIItem(_plotUIItems[i]);
            }

            _plotUIItems.Clear();
        }

        /// <summary>
        /// Creates a row under the table content and appends it; its position in the list decides
        /// its layout slot and scroll position.
        /// </summary>
        public void AddPlotUIItem(FloorAreaPlotInstance plot)
        {
            PlotUIItem plotUIItem = CreatePlotUIItem(plot);
            _plotUIItems.Add(plotUIItem);
        }

        /// <summary>
        /// Matches by plot reference and removes only the first match. An unknown plot is ignored.
        /// </summary>
        public void RemovePlotUIItem(FloorAreaPlotInstance plot)
        {
            PlotUIItem plotUIItemFound = _plotUIItems.Find(item => (item.FloorAreaPlotInstance == plot));
            if (plotUIItemFound == null)
                return;

            _plotUIItems.Remove(plotUIItemFound);

            DestroyPlotUIItem(plotUIItemFound);
        }

        #endregion // PUBLIC_METHODS


        #region FRAME_EVENTS

        /// <summary>
        /// Per-frame entry point. It ticks the flash and dynamic-text timers, handles the brush
        /// cycling keys, syncs GameManager's reachability flag, shows recent check results, and
        /// then processes the remaining key shortcuts.
        /// </summary>
        public void FrameUpdate()
        {
            UpdateFlashMessage();
            UpdateDynamicTextItems();


            // Comma steps backwards through the brush tile types listed by the config, wrapping
            // around. With 4 options and the current type at index 0, nextIndex becomes 3.
            if (Input.GetKeyDown(KeyCode.Comma))
            {
                EPlotTileType plotTileType = LevelEditorInstance.CurrentBrushTileType;
                List<MenuOption> menuOptions = Config.GetMenuOptionsForCurrentBrushTileTypes();
                int index = menuOptions.FindIndex(menu => (menu.Value == (byte)plotTileType));
                // If the current brush type is not in the menu list, FindIndex gives -1 and the
                // brush is left unchanged.
                if (index >= 0)
                {
                    int nextIndex = (index - 1 >= 0) ? index - 1 : menuOptions.Count - 1;
                    SetCurrentBrushTileType((EPlotTileType)menuOptions[nextIndex].Value);
                }
            }
            else
            if (Input.GetKeyDown(KeyCode.Period))
            {
                EPlotTileType plotTileType = LevelEditorInstance.CurrentBrushTileType;
                List<MenuOption> menuOptions = Config.GetMenuOptionsForCurrentBrushTileTypes();
                int index = menuOptions.FindIndex(menu => (menu.Value == (byte)plotTileType));
                if (index >= 0)
                {
                    // Period steps forwards with wrap-around; from index 3 of 4 options it goes
                    // back to 0.
                    int nextIndex = (index + 1 < menuOptions.Count) ? index + 1 : 0;
                    SetCurrentBrushTileType((EPlotTileType)menuOptions[nextIndex].Value);
                }
            }


            // Deal with reachability-check results...
            bool bValidateReach = (LevelEditorInstance.Status == LevelEditorInstance.EStatus.Editor) && _bPerformReachabilityValidation && _bUIBusy == false;
            // Reachability checks run only in Editor status with the toggle on and no check
            // already in progress. GameManager's flag is written only when it differs from that
            // result.
            if (bValidateReach != GameManager.Instance.PerformLevelReachabilityChecks)
            {
                GameManager.Instance.PerformLevelReachabilityChecks = bValidateReach;
            }

            // While checks are enabled, the debug text is rebuilt every frame, which also resets
            // its colour to white.
            if (bValidateReach)
            {
                RefreshUIDebugText();
            }


            // Runs after the debug refresh above, so within this frame any check result message
            // replaces the debug text.
            if (_showLastReachabilityCheckResultTimer > 0.0f)
                ShowLastReachabilityCheckResults();


            // Process keyboard inputs...
            ProcessKeyInputs();
        }


        /// <summary>
        /// Called after the editor switches between editing and gameplay. It recomputes permissions
        /// and titles, resets each row's overlay visibility to its mode default, and only then
        /// refreshes the buttons.
        /// </summary>
        public void OnModeChange()
        {
            UpdateButtonsAllowedStatus();

            RefreshUIModeTitle();
            RefreshUIScenarioAssetName();

            RefreshUIPlotToggles();

            for (int i = 0; i < _plotUIItems.Count; i++)
            {
                OnModeChangePlotUIItem(_plotUIItems[i]);
            }

            RefreshUIButtons();
        }

        /// <summary>
        /// Finds the plot under the item's world position. If there is one, only that plot's row is
        /// refreshed; if the item lies outside every plot, all rows get their material colour
        /// recomputed.
        /// </summary>
        public void OnItemHeightAmend(GameItemInstance item)
        {
            FloorAreaPlotInstance plot = LevelEditorInstance.FloorAreaInstance.GetFloorAreaPlotForPosition(item.GameObjectTransform.position);
            if (plot != null)
            {
                // A plot without a row passes null, which still refreshes every row's validity
                // indicator but skips the row-specific refresh.
                UpdatePlotUIItemOverlayVisuals(GetPlotUIItem(plot, out PlotUIItem plotUIItem) ? plotUIItem : null);
            }
            else
            {
                UpdateAllPlotUIItemsVisualMaterial();
            }
        }

        /// <summary>
        /// Draws plot bounds for every plot, then the overlays unless they are hidden with P, and
        /// finally item positions if that toggle is on. Both flags passed to the overlay calls are
        /// fixed at false here.
        /// </summary>
        public void OnRender()
        {
            bool bSelected = false, bCentreOnly = false;

            // Render plot bounds for ALL plots...
            ShowPlotBounds();


            // Render overlays if required...
            if (_plotVisualsHidden == false)
            {
                // Holding Left Alt shows presets and ambience values for all plots; otherwise only
                // those of the current plot are shown.
                if (Input.GetKey(KeyCode.LeftAlt))
                {
                    _plotVisualOverlayConfig.ShowAllPresetVisuals(bSelected, bCentreOnly);
                    _plotVisualOverlayConfig.ShowAllAudioAmbiencedVariables(bSelected, bCentreOnly);
                }
                else
                {
                    _plotVisualOverlayConfig.ShowCurrentPlotTilePresets(bSelected, bCentreOnly);
                    _plotVisualOverlayConfig.ShowCurrentPlotAudioAmbienceVariables(bSelected, bCentreOnly);
                }

                // Landscape visuals follow the floor area's current plot whichever overlay branch
                // was taken.
                _plotVisualOverlayConfig.ShowLandscape(LevelEditorInstance.FloorAreaInstance.CurrentPlot);
            }


            // Draw unit movement positions (if toggled)
            if (_showAllItemPositions)
            {
                DebugRenderItemPositions();
            }
        }

        #endregion // FRAME_EVENTS


        #region STATUS_HANDLING


        #region UI_AND_DEBUG_TEXT_REFRESH_AND_DISPLAY

        /// <summary>
        /// Only Editor and Gameplay statuses change the title; any other status leaves the previous
        /// text.
        /// </summary>
        public void RefreshUIModeTitle()
        {
            switch (LevelEditorInstance.Status)
            {
                case LevelEditorInstance.EStatus.Editor:
                    _textModeTitle.text = $"Level Editor";
                    break;
                case LevelEditorInstance.EStatus.Gameplay:
                    _textModeTitle.text = $"Level Gameplay";
                    break;
            }
        }

        public void RefreshUIScenarioAssetName()
        {
            ScenarioManager.GetScenarioName(out string scenarioName);
            _textScenarioAsset.text = $"{scenarioName}";
        }

        /// <summary>
        /// Builds the rich-text info block. With no plot selected it holds just the heading. With a
        /// selection it lists the scenario limits in red, every plot's limits in blue, and the
        /// selected plot's adjustments, limits and hull indices in yellow.
        /// </summary>
        public void RefreshUIDebugText()
        {
            string debugText = "";
            debugText += $"<size=+12><color=grey><b>Level Editor INFO</b>";
            debugText += $"\n";

            FloorAreaPlotInstance plot = LevelEditorInstance.SelectedPlotArea;
            FloorAreaInstance floorArea = LevelEditorInstance.FloorAreaInstance;

            if (plot != null)
            {
                ScenarioManager.GetScenarioName(out string scenarioName);
                debugText += $"\n<size=+3><color=yellow><b>{scenarioName} : {plot.EditorName}</b>";
                debugText += $"\n";
                debugText += $"\n<size=+3><color=red>[_]</color> = Scenario";
                debugText += $"\n<size=+3><color=blue>[_]</color> = Level<size=+1>";

                var scenario = ScenarioManager.CurrentScenario;
                debugText += $"\n<color=red>WorldSpaceLimits:</color> Min({scenario.WorldSpaceLimits.Min.ToString("0.00")}, {scenario.WorldSpaceLimits.Min.ToString("0.00")}), Max({scenario.WorldSpaceLimits.Max.ToString("0.00")}, {scenario.WorldSpaceLimits.Max.ToString("0.00")})";
                debugText += $"\n<color=red>FloorAreaLimits:</color> Min({scenario.FloorAreaLimits.Min.x.ToString("0.00")}, {scenario.FloorAreaLimits.Min.y.ToString("0.00")}), Max({scenario.FloorAreaLimits.Max.x.ToString("0.00")}, {scenario.FloorAreaLimits.Max.y.ToString("0.00")})";

                // Covers every plot in the floor area, not only the selected one, so the text
                // grows with the number of plots.
                for (int i = 0; i < floorArea.FloorAreaPlotInstances.Count; i++)
                {
                    FloorAreaPlotInstance p = floorArea.FloorAreaPlotInstances[i];
                    debugText += $"\n<size=+3><color=blue>{p.EditorName}:</color></size><size=+1> WorldSpaceLimits: Min({p.WorldSpaceLimits.Min.ToString("0.00")}, {p.WorldSpaceLimits.Min.ToString("0.00")}), Max({p.WorldSpaceLimits.Max.ToString("0.00")}, {p.WorldSpaceLimits.Max.ToString("0.00")})";
                    debugText += $"\n<color=blue>{p.EditorName}:</color>           FloorAreaLimits: Min({p.FloorAreaLimits.Min.x.ToString("0.00")}, {p.FloorAreaLimits.Min.y.ToString("0.00")}), Max({p.FloorAreaLimits.Max.x.ToString("0.00")}, {p.FloorAreaLimits.Max.y.ToString("0.00")})";
                }

                debugText += $"\n";
                debugText += $"\n<color=yellow>{plot.EditorName}:</color>";
                debugText += $"\n<color=yellow>PositionAdjust:</color> {plot.PositionAdjust.ToString("0.00")}";
                debugText += $"\n<color=yellow>SizeAdjust:</color> {plot.SizeAdjust.ToString("0.00")}";
                debugText += $"\n<color=yellow>FloorAreaLimits.Min:</color> ({plot.FloorAreaLimits.Min.x.ToString("0.00")}, {plot.FloorAreaLimits.Min.y.ToString("0.00")})";
                debugText += $"\n<color=yellow>FloorAreaLimits.Max:</color> ({plot.FloorAreaLimits.Max.x.ToString("0.00")}, {plot.FloorAreaLimits.Max.y.ToString("0.00")})";
                debugText += $"\n<color=yellow>WorldSpaceLimits.Min:</color> {plot.WorldSpaceLimits.Min.ToString("0.00")}";
                debugText += $"\n<color=yellow>WorldSpaceLimits.Max:</color> {plot.WorldSpaceLimits.Max.ToString("0.00")}";

                debugText += $"\n";
                debugText += $"\n<color=yellow>PlotHullEdgeIndices:</color> {plot.GetPlotHullEdgeIndices()}";
                debugText += $"\n<color=yellow>PlotIndex For Outer Corners:</color> {plot.GetPlotIndiciesForOuterCorners()}";
            }


            // Closes the size and colour tags opened in the heading, so text assigned later is not
            // affected by them.
            debugText += $"</size>";
            debugText += $"</color>";

            // White is restored because ShowLastReachabilityCheckResults recolours this label
            // yellow.
            _textDebug.color = Color.white;
            _textDebug.text = debugText;
        }

        #endregion // UI_AND_DEBUG_TEXT_REFRESH_AND_DISPLAY


        #region PLOT_MATERIALS

        /// <summary>
        /// Recomputes the config material colours; Setup calls it before overlays are drawn.
        /// </summary>
        public void UpdateConfigMaterials()
        {
            Config.UpdateMaterialColours();
        }

        /// <summary>
        /// Releases the config materials; Destroy calls it, so UpdateConfigMaterials must run again
        /// before they are reused.
        /// </summary>
        public void DestroyConfigMaterials()
        {
            Config.DestroyMaterials();
        }

        #endregion // PLOT_MATERIALS


        #endregion // STATUS_HANDLING


        #region UI_INTERACTION


        #region SETUP

        /// <summary>
        /// Subscribes four handlers. Each one must be removed in RemoveListeners with the same
        /// delegate, or the handler would keep running after Destroy.
        /// </summary>
        private void AddListeners()
        {
            LevelEditorEvents.PlotHeightAmend.Listener += OnPlotHeightAmend;
            
            GameplayEvents.BuildSystem.CursorMode.ModeChange.public_ModeChange.Listener += OnCursorModeChange;

            GameEvents.ItemEvents.GameItemDestroyed.Listener += OnGameItemDestroyed;

            LevelEditorEvents.PlotTilesChanged.Listener += OnPlotTilesChanged;
        }

        private void RemoveListeners()
        {
            LevelEditorEvents.PlotHeightAmend.Listener -= OnPlotHeightAmend;

            GameplayEvents.BuildSystem.CursorMode.ModeChange.public_ModeChange.Listener -= OnCursorModeChange;

            GameEvents.ItemEvents.GameItemDestroyed.Listener -= OnGameItemDestroyed;

            LevelEditorEvents.PlotTilesChanged.Listener -= OnPlotTilesChanged;
        }

        #endregion // SETUP


        #region INPUT_HANDLING

        /// <summary>
        /// Input.inputString holds the characters typed this frame. The switch matches only when
        /// exactly one of these characters was typed, so two keys landing in the same frame (for
        /// example "q1") match no case.
        /// </summary>
        private void ProcessKeyInputs()
        {
            if (Input.inputString != "")
            {
                switch (Input.inputString)
                {
                    case "q":
                        OnButtonUp();
                        break;

                    case "a":
                        OnButtonDown();
                        break;

                    case "1":
                        SetCurrentLayer(EPlotLayer.Base);
                        break;
                    case "2":
                        SetCurrentLayer(EPlotLayer.Unbuilt);
                        break;
                    case "3":
                        SetCurrentLayer(EPlotLayer.Built);
                        break;
                    case "4":
                        SetCurrentLayer(EPlotLayer.BuiltUp);
                        break;
                    case "5":
                        // Key 5 selects the NumLayers value as the current layer.
                        SetCurrentLayer(EPlotLayer.NumLayers);
                        break;
                }
            }

            // Process keys for plot visual overlay color and height adjustment...
            ProcessPlotVisualOverlayHeightAdjust(IsToggleActivationItemStatusKeyDown());
            // The arrow-key flag is passed in, though the height adjust itself reads PageUp and
            // PageDown directly.
            ProcessHideAllPlotVisuals(Input.GetKeyDown(KeyCode.P));
            ProcessTogglePlotOverlayVisibility();

            // Debug handling runs last, after the visibility toggles.
            ProcessDebugSelectedPlot();
        }

        #endregion // INPUT_HANDLING


        #region DEBUG_INPUT_HANDLING

        /// <summary>
        /// F2 starts a 4-second display of the last reachability results if none is showing, or
        /// cancels the one that is showing.
        /// </summary>
        private void ProcessDebugSelectedPlot()
        {
            if (Input.GetKeyDown(KeyCode.F2))
            {
                _showLastReachabilityCheckResultTimer = (_showLastReachabilityCheckResultTimer <= 0.0f) ? 4.0f : 0.0f;
            }
        }
        
        /// <summary>
        /// Chooses the overlay toggle key: Left Arrow when no activation item index is set (NONE),
        /// Right Arrow otherwise.
        /// </summary>
        private KeyCode GetTogglePlotOverlayVisibilityKeyCode()
        {
            return (LevelEditorInstance.ActivationItemIndex == ELevelEditorActivationItemIndex.NONE) ? KeyCode.LeftArrow  : KeyCode.RightArrow;
        }

        /// <summary>
        /// True when either arrow key went down this frame.
        /// </summary>
        public bool IsToggleActivationItemStatusKeyDown()
        {
            return (Input.GetKeyDown(KeyCode.LeftArrow) || Input.GetKeyDown(KeyCode.RightArrow));
        }

        /// <summary>
        /// True only when both arrow keys go down in the same frame.
        /// </summary>
        private bool IsTogglelPlotOverlayVisibilityKeyDown()
        {
            return (Input.GetKeyDown(KeyCode.LeftArrow) && Input.GetKeyDown(KeyCode.RightArrow));
        }

        /// <summary>
        /// While PageUp or PageDown is held, each frame adds or subtracts one
        /// Config.OverlayHeightAdjustAmount to both the tile preset and the audio ambience overlay
        /// offsets. Holding both keys, or releasing both after an adjustment, resets the offsets.
        /// </summary>
        private void ProcessPlotVisualOverlayHeightAdjust(bool bHeightAdjustKeyDown)
        {
            bool bIncrement = Input.GetKey(KeyCode.PageUp);
            bool bDecrement = Input.GetKey(KeyCode.PageDown);
            if (bIncrement || bDecrement)
            {
                float adjustDeltaSign = (bIncrement) ? 1.0f : -1.0f;

                // Trigger inc/dec, absolute or individual, depending on the keys pressed...
                if (bIncrement && bDecrement)
                {
                    _plotVisualOverlayConfig.ResetCurrentPlotAudioAmbienceVariablesHeightAdjsut();
                    _plotVisualOverlayConfig.ResetCurrentPlotOverlayTilePresetsHeightAdjust();

                    _plotVisualHeightAdjustApplied = false;
                }
                else
                {
                    // Worked example: with a step of 0.1 and the offset at 0, PageUp held for
                    // three frames gives 0.1, 0.2, 0.3. The change is per frame held, not per
                    // second.
                    float heightAdjust = _plotVisualOverlayConfig.CurrentPlotTilesHeightAdjust + (Config.OverlayHeightAdjustAmount * adjustDeltaSign);
                    _plotVisualOverlayConfig.SetCurrentPlotTilesHeightAdjust(heightAdjust);

                    heightAdjust = _plotVisualOverlayConfig.CurrentPlotAudioAmbienceVariablesHeightAdjust + (Config.OverlayHeightAdjustAmount * adjustDeltaSign);
                    _plotVisualOverlayConfig.SetCurrentPlotAudioAmbienceVariablesHeightAdjust(heightAdjust);

                    _plotVisualHeightAdjustApplied = true;
                }
            }
            else
            if (_plotVisualHeightAdjustApplied)
            {
                _plotVisualOverlayConfig.ResetCurrentPlotAudioAmbienceVariablesHeightAdjsut();
                _plotVisualOverlayConfig.ResetCurrentPlotOverlayTilePresetsHeightAdjust();

                _plotVisualHeightAdjustApplied = false;
            }
        }

        /// <summary>
        /// In gameplay with live visibility mode, overlays are forced visible and the P key is
        /// ignored. Otherwise P flips the hidden state, and hiding also clears any height offset.
        /// </summary>
        private void ProcessHideAllPlotVisuals(bool bHideKeyDown)
        {
            bool bIsGameplayPlayingAndLiveMode = LevelEditorInstance.IsGameplayPlaying() && LevelEditorInstance.PlotVisualsVisibilityConfig.GameplayVisibilityMode == LevelEditorPlotVisibilityConfig.EGameplayVisibilityMode.Live;

            if (bIsGameplayPlayingAndLiveMode)
            {
                // Override the flag...
                _plotVisualsHidden = false;
            }
            else
            if (bHideKeyDown)
            {
                _plotVisualsHidden = !_plotVisualsHidden;

                // If hidding the plot visuals then reset the overspill volume size adjust...
                if (_plotVisualsHidden)
                {
                    _plotVisualOverlayConfig.ResetCurrentPlotAudioAmbienceVariablesHeightAdjsut();
                    _plotVisualOverlayConfig.ResetCurrentPlotOverlayTilePresetsHeightAdjust();

                    _plotVisualHeightAdjustApplied = false;
                }
            }
        }

        /// <summary>
        /// F1 flips overlay visibility for every row. Otherwise the mode-dependent arrow key flips
        /// only the selected plot's row, and does nothing when no plot is selected or it has no
        /// row.
        /// </summary>
        private void ProcessTogglePlotOverlayVisibility()
        {
            if (Input.GetKeyDown(KeyCode.F1))
            {
                TogglePlotOverlayVisibility(null);
            }
            else
            {
                KeyCode keyCode = GetTogglePlotOverlayVisibilityKeyCode();
                if (Input.GetKeyDown(keyCode))
                {
                    TogglePlotOverlayVisibility(LevelEditorInstance.SelectedPlotArea);
                }
            }
        }

        /// <summary>
        /// Has effect only in Editor status. With a null plot, each row is flipped on its own, so
        /// rows that differed still differ afterwards, each inverted.
        /// </summary>
        private void TogglePlotOverlayVisibility(FloorAreaPlotInstance plot)
        {
            // Make sure its only being enable/disable in the editor, rather than during gameplay...
            bool bIsInEditor = LevelEditorInstance.Status == LevelEditorInstance.EStatus.Editor;
            if (bIsInEditor)
            {
                if (plot != null)
                {
                    if (GetPlotUIItem(plot, out PlotUIItem plotUIItem))
                    {
                        plotUIItem.VisibleOverlays = !plotUIItem.VisibleOverlays;
                        UpdatePlotUIItemOverlayVisuals(plotUIItem);
                    }
                }
                else
                {
                    for (int i = 0; i < _plotUIItems.Count; i++)
                    {
                        PlotUIItem plotUIItem = _plotUIItems[i];
                        plotUIItem.VisibleOverlays = !plotUIItem.VisibleOverlays;
                        UpdatePlotUIItemOverlayVisuals(plotUIItem);
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the row by plot reference; the bool result avoids a separate null check at call
        /// sites.
        /// </summary>
        private bool GetPlotUIItem(FloorAreaPlotInstance plot, out PlotUIItem plotUIItem)
        {
            plotUIItem = _plotUIItems.Find(item => (item.FloorAreaPlotInstance == plot));
            return (plotUIItem != null);
        }

        /// <summary>
        /// Exact, case-sensitive match on the plot's editor name; the first matching row wins.
        /// </summary>
        public bool GetPlotUIItemByEditorName(string plotEditorName, out PlotUIItem plotUIItem)
        {
            plotUIItem = _plotUIItems.Find(item => (item.FloorAreaPlotInstance.EditorName == plotEditorName));
            return (plotUIItem != null);
        }

        #endregion // DEBUG_INPUT_HANDLING


        #region BUTTON_HANDLING

        /// <summary>
        /// Permissions are computed in three steps: a base set per status, values that depend on
        /// selection and row count, and a busy override that clears everything.
        /// </summary>
        private void UpdateButtonsAllowedStatus()
        {
            switch (LevelEditorInstance.Status)
            {
                case LevelEditorInstance.EStatus.Editor:

                    _allowedButtonReloadScenario = true;
                    _allowedButtonUseCameraBorder = true;
                    _allowedButtonSaveScenario = true;
                    _allowedButtonResetLevel = true;
                    _allowedButtonAddPlot = true;
                    // Removal needs at least two rows, so the last plot cannot be removed.
                    _allowedButtonRemovePlot = (_plotUIItems.Count > 1);
                    // Moving, merging, landscape, clearing and renaming all follow this flag, so
                    // with no plot selected they are all disabled together.
                    _allowedButtonEditPlot = (LevelEditorInstance.SelectedPlotArea != null);
                    _allowedButtonMovePlot = _allowedButtonEditPlot;
                    _allowedButtonMergePlots = _allowedButtonEditPlot;
                    _allowedButtonEditAmbience = (LevelEditorInstance.SelectedPlotArea != null);
                    _allowedButtonSelectionToLayer = (LevelEditorInstance.SelectedPlotArea != null);
                    _allowedButtonValidate = true;
                    _allowedButtonReachability = true;
                    _allowedButtonsLandscape = _allowedButtonEditPlot;
                    _allowedButtonClearLandscape = _allowedButtonEditPlot;
                    _allowedButtonClearLayerItems = _allowedButtonEditPlot;
                    _allowedButtonRenamePlot = _allowedButtonEditPlot;

                    break;

                case LevelEditorInstance.EStatus.Gameplay:

                    _allowedButtonReloadScenario = false;
                    _allowedButtonUseCameraBorder = false;
                    _allowedButtonSaveScenario = false;
                    _allowedButtonResetLevel = false;
                    _allowedButtonAddPlot = false;
                    _allowedButtonRemovePlot = false;
                    _allowedButtonEditPlot = false;
                    _allowedButtonMovePlot = false;
                    _allowedButtonMergePlots = false;
                    _allowedButtonEditAmbience = false;
                    _allowedButtonSelectionToLayer = false;
                    _allowedButtonValidate = false;
                    // In gameplay, reachability is the only action still allowed.
                    _allowedButtonReachability = true;
                    _allowedButtonsLandscape = false;
                    _allowedButtonClearLandscape = false;
                    _allowedButtonClearLayerItems = false;
                    _allowedButtonRenamePlot = false;

                    break;
            }

            // Applied after the status switch so it wins in either mode, and it disables
            // reachability too while a check is running.
            if (_bUIBusy)
            {
                _allowedButtonReloadScenario = false;
                _allowedButtonUseCameraBorder = false;
                _allowedButtonSaveScenario = false;
                _allowedButtonResetLevel = false;
                _allowedButtonAddPlot = false;
                _allowedButtonRemovePlot = false;
                _allowedButtonEditPlot = false;
                _allowedButtonMovePlot = false;
                _allowedButtonMergePlots = false;
                _allowedButtonEditAmbience = false;
                _allowedButtonSelectionToLayer = false;
                _allowedButtonValidate = false;
                _allowedButtonReachability = false;
                _allowedButtonsLandscape = false;
                _allowedButtonClearLandscape = false;
                _allowedButtonClearLayerItems = false;
                _allowedButtonRenamePlot = false;
            }
        }

        /// <summary>
        /// The second argument sets interactability and the third the toggle state. Only camera
        /// border, reachability and the two copy/paste mode buttons use the third argument as real
        /// state; every other button is forced off.
        /// </summary>
        private void RefreshUIButtons()
        {
            SetButtonState(_buttonReloadScenario, _allowedButtonReloadScenario, false);
            SetButtonState(_buttonUseCameraBorder, _allowedButtonUseCameraBorder, GameManager.UseCameraBorder);
            SetButtonState(_buttonSaveScenario, _allowedButtonSaveScenario, false);
            SetButtonState(_buttonResetLevel, _allowedButtonResetLevel, false);
            SetButtonState(_buttonAddPlot, _allowedButtonAddPlot, false);
            SetButtonState(_buttonRemovePlot, _allowedButtonRemovePlot, false);
            SetButtonState(_buttonEditPlot, _allowedButtonEditPlot, false);
            SetButtonState(_buttonMovePlot, _allowedButtonMovePlot, false);
            SetButtonState(_buttonMergePlots, _allowedButtonMergePlots, false);
            SetButtonState(_buttonEditAmbience, _allowedButtonEditAmbience, false);
            SetButtonState(_buttonSelectionToLayer, _allowedButtonSelectionToLayer, false);
            SetButtonState(_buttonValidate, _allowedButtonValidate, false);
            // Validate-current shares the validate permission.
            SetButtonState(_buttonValidateCurrent, _allowedButtonValidate, false);
            SetButtonState(_buttonReachability, _allowedButtonReachability, _bPerformReachabilityValidation);
            SetButtonState(_buttonClearLandscape, _allowedButtonClearLandscape, false);
            SetButtonState(_buttonClearLayerItems, _allowedButtonClearLayerItems, false);
            SetButtonState(_buttonRenamePlot, _allowedButtonRenamePlot, false);

            // Shows whether landscape copy/paste acts on all layers; enabled under the same
            // permission as the other landscape buttons.
            SetButtonState(_buttonLandscapeAllLayers, _allowedButtonsLandscape, LevelEditorInstance.CopyPasteLandscapeAllLayers);
            SetButtonState(_buttonLayerItemsCopy, _allowedButtonsLandscape, LevelEditorInstance.CopyPasteLayerObjects);


            UpdatePlotUpDownButtons();

            UpdateLandscapeCopyPasteButtons();
            UpdateLayerItemsCopyPasteButtons();
        }

        /// <summary>
        /// Both reorder buttons are enabled under the plot-edit permission, and each shows as on
        /// when the floor area's reorder mode matches its direction.
        /// </summary>
        private void UpdatePlotUpDownButtons()
        {
            // Set status of all plots...
            FloorAreaInstance.EPlotReorderMode plotReorderMode = LevelEditorInstance.FloorAreaInstance.PlotReorderMode;
            SetButtonState(_buttonUp, (_allowedButtonEditPlot), (plotReorderMode == FloorAreaInstance.EPlotReorderMode.Up));
            SetButtonState(_buttonDown, (_allowedButtonEditPlot), (plotReorderMode == FloorAreaInstance.EPlotReorderMode.Down));
        }

        /// <summary>
        /// Copy needs the current layer to pass IsInputPlotLayerVisible; paste needs something on
        /// the clipboard. Both also need landscape permission.
        /// </summary>
        private void UpdateLandscapeCopyPasteButtons()
        {
            bool bPasteValid = (_clipboardLandscape != null);
            SetButtonState(_buttonLandscapeCopy, IsInputPlotLayerVisible() && _allowedButtonsLandscape, false);
            SetButtonState(_buttonLandscapePaste, bPasteValid && _allowedButtonsLandscape, false);
        }

        private void UpdateLayerItemsCopyPasteButtons()
        {
            bool bPasteValid = (_clipboardPlotItems != null);
            SetButtonState(_buttonLayerItemsCopy, IsInputPlotLayerVisible() && _allowedButtonsLandscape, false);
            SetButtonState(_buttonLayerItemsPaste, bPasteValid && _allowedButtonsLandscape, false);
        }

        /// <summary>
        /// Compares the current layer's numeric value with the number of active tile-preset layers.
        /// For example, value 2 with three active layers passes, and with one active layer it
        /// fails.
        /// </summary>
        private bool IsInputPlotLayerVisible()
        {
            int activeLayersCount = _plotVisualOverlayConfig.TilePresetVisuals.ActiveLayers.Count;
            int currentPlotLayer = (int)LevelEditorInstance.CurrentLayer;

            return currentPlotLayer <= activeLayersCount;
        }

        /// <summary>
        /// Sets interactability and toggle state together, so a disabled button can still show as
        /// on.
        /// </summary>
        private static void SetButtonState(UIButton button, bool bEnabled, bool bSelected)
        {
            button.interactable = bEnabled;
            button.isOn = bSelected;
        }

        #endregion // BUTTON_HANDLING


        #region COMMON_UI_EVENTS

        /// <summary>
        /// Flips the global camera border flag, then refreshes the buttons so its toggle shows the
        /// new value.
        /// </summary>
        private void OnButtonUseCameraBorder()
        {
            GameManager.UseCameraBorder = !GameManager.UseCameraBorder;
            OnButtonUseCameraBorder(GameManager.UseCameraBorder);
        }

        public void OnButtonUseCameraBorder(bool bSet)
        {
            RefreshUIButtons();
        }

        /// <summary>
        /// In gameplay the segment is restarted; in the editor the scenario is reloaded from the
        /// configured source. Hosting the coroutine on GameManager.Instance ties its lifetime to
        /// that object rather than to this component.
        /// </summary>
        private void OnButtonReloadScenario()
        {
            // If we're in gameplay, restart level...
            if (LevelEditorInstance.Status == LevelEditorInstance.EStatus.Gameplay)
            {
                GameManager.Instance.GameEvents.SegmentEvents.SegmentGameplayRestart.Call(true, false);
            }
            else
            // Otherwise reload scenario, set camera position afterwards...
            {
                ELevelEditorScenatioSourceIndex sourceIndex = LevelEditorInstance.LevelEditorConfig.ScenarioSourceIndex;
                GameManager.Instance.StartCoroutine(GameManager.Instance.LevelEditor.SwitchToScenarioCoroutine(sourceIndex));
            }
        }

        /// <summary>
        /// If the level is marked unreachable, a localized dialog asks whether to save anyway, and
        /// its first button leads to SaveScenario. Otherwise the save runs through a coroutine on
        /// GameManager.
        /// </summary>
        private void OnButtonSaveScenario()
        {
            LevelEditorInstance levelEditorInstance = GameManager.Instance.LevelEditor.LevelEditorInstance;
            bool bHasCriticalErrors = levelEditorInstance.IsLevelReachabilityInvalid();

            // If the scenario has reachability issues, ask player to force save...
            if (bHasCriticalErrors)
            {
                string localizedTitle = ScriptLocalization.WorldEditor.ScenarioSaveForce;
                string localizedErrorMessage = ScriptLocalization.WorldEditor.ScenarioSaveForceDescription;
                string message = $"{localizedErrorMessage}";

                // Empty button labels are passed for all three buttons, while the handler still
                // treats response 0 as confirm.
                ShowWindow(localizedTitle, message, "", "", "", CheckForceSaveScenario);
            }
            else
            {
                GameManager.Instance.StartCoroutine(OnButtonSaveScenarioCoroutine());

            }

            
        }


        /// <summary>
        /// Everything runs in the first step before yield break, so the save finishes as soon as
        /// StartCoroutine calls it.
        /// </summary>
        private IEnumerator OnButtonSaveScenarioCoroutine()
        {
            OnButtonSaveScenarioInternal();
            yield break;
        }

        /// <summary>
        /// With cValidateBeforeSaving set, a failed validation opens a Yes/No window and returns;
        /// the save then happens only if the first button is chosen.
        /// </summary>
        private void OnButtonSaveScenarioInternal()
        {
            // Re-Validate before saving...
            if (cValidateBeforeSaving)
            {
                OnButtonValidateInternal(null, out bool bAllValid, out string invalidDescription);
                if (bAllValid == false)
                {
                    // Response 0 is the first button, "Yes"; any other response closes the window
                    // without saving.
                    bool SaveAnyway(int response)
                    {
                        switch (response)
                        {
                            // Yes...
                            case 0:
                                SaveScenario();
                                break;

                            default:
                                break;
                        }

                        return true;
                    }

                    ShowConfirmationWindow("Scenario is INVALID, save anyway ???", invalidDescription, "Yes", "No", SaveAnyway);
                    return;
                }
            }

            // Otherwise just save normally...
            SaveScenario();
        }

        /// <summary>
        /// Dialog callback for a forced save. Response 0 saves; every response returns true.
        /// </summary>
        private bool CheckForceSaveScenario(int responseIndex)
        {
            switch (responseIndex)
            {
                case 0:
                    SaveScenario();
                    break;

                default:
                    break;
            }

            return true;
        }

        /// <summary>
        /// The serialisation flag is enabled around the binary write and removed afterwards. The
        /// scenario is written under its current name to its installed data path, and the path is
        /// then shown as a flash message.
        /// </summary>
        private void SaveScenario()
        {
            GameManager.Instance.AddFlagEnabled(EGameStateFlags.ScenarioSerialisationInProgress);

            // Save the scenario...
            // Get current scenario info...
            ScenarioManager.GetScenarioName(out string scenarioName);
            ScenarioManager.GetInstalledScenarioDataPath(out string scenarioDataPath);

            // Save...
            Scenario scenario = ScenarioManager.CurrentScenario;
            ScenarioManagerBinary.SerialiseScenario_Binary(scenario, scenarioName, scenarioDataPath);


            GameManager.Instance.RemoveFlagEnabled(EGameStateFlags.ScenarioSerialisationInProgress);

            // Show a message...
            SetFlashMessage($"Scenario Saved : {scenarioDataPath}");
        }

        /// <summary>
        /// In gameplay this restarts the segment with the same arguments the reload button uses; in
        /// the editor it asks the instance to reinitialise the level instead of reloading the
        /// scenario.
        /// </summary>
        private void OnButtonResetLevel()
        {
            // If in gameplay, restart level preserving the item positions, otherwise reinit/reload the scenario...
            if (LevelEditorInstance.Status == LevelEditorInstance.EStatus.Gameplay)
            {
                GameManager.Instance.GameEvents.SegmentEvents.SegmentGameplayRestart.Call(true, false);
            }
            else
            {
                LevelEditorInstance.OnButtonLevelEditorReinit(false, false, true);
            }
        }

        /// <summary>
        /// Plot editing actions such as this one are forwarded unchanged to LevelEditorInstance.
        /// </summary>
        private void OnButtonAddPlot()
        {
            LevelEditorInstance.OnButtonAddPlot();
        }

        private void OnButtonEditPlot()
        {
            LevelEditorInstance.OnButtonEditPlot();
        }


        private void OnButtonEditAmbience()
        {
            LevelEditorInstance.OnButtonEditAmbience();
        }

        private void OnButtonRemovePlot()
        {
            LevelEditorInstance.OnButtonRemovePlot();
        }

        private void OnButtonMovePlot()
        {
            LevelEditorInstance.OnButtonMovePlot();
        }

        private void OnButtonMergePlots()
        {
            LevelEditorInstance.OnButtonMergePlots();
        }

        private void OnButtonSelectionToLayer()
        {
            LevelEditorInstance.OnButtonSelectionToLayer();
        }

        /// <summary>
        /// A null plot asks the checker to validate the whole scenario.
        /// </summary>
        private void OnButtonValidate()
        {
            GameManager.Instance.StartCoroutine(OnButtonValidateCoroutine(null));
        }

        /// <summary>
        /// Validates only the currently selected plot.
        /// </summary>
        private void OnButtonValidateCurrent()
        {
            ValidatePlot(GetSinglePlotToValidate());
        }

        public void ValidatePlot(FloorAreaPlotInstance plot)
        {
            GameManager.Instance.StartCoroutine(OnButtonValidateCoroutine(plot));
        }

        /// <summary>
        /// Runs validation immediately. A pass shows a flash message; a failure opens an OK window
        /// carrying the checker's description.
        /// </summary>
        private IEnumerator OnButtonValidateCoroutine(FloorAreaPlotInstance singlePlotToValidate)
        {
            OnButtonValidateInternal(singlePlotToValidate, out bool bAllValid, out string invalidDescription);

            if (bAllValid)
            {
                SetFlashMessage($"Scenario Valid");
            }
            else
            {
                ShowConfirmationWindow("Scenario is INVALID - see log !!!", invalidDescription, "OK");
            }
            yield break;
        }

        /// <summary>
        /// The failed plot reported by ScenarioChecker is discarded; only the overall result and
        /// its description are returned.
        /// </summary>
        private void OnButtonValidateInternal(FloorAreaPlotInstance singlePlotToValidate, out bool bAllValid, out string invalidDescription)
        {
            ScenarioChecker.ValidateScenario(ScenarioManager.CurrentScenario, singlePlotToValidate, out FloorAreaPlotInstance failedPlot, out bAllValid, out invalidDescription);
        }

        private FloorAreaPlotInstance GetSinglePlotToValidate()
        {
            return LevelEditorInstance.SelectedPlotArea;
        }

        private void OnButtonReachability()
        {
            OnButtonReachability(!_bPerformReachabilityValidation);
        }

        /// <summary>
        /// Enabling shows the last results for 2 seconds. Disabling toggles that display like F2
        /// and rebuilds the debug text, which resets its colour to white.
        /// </summary>
        public void OnButtonReachability(bool bSet)
        {
            _bPerformReachabilityValidation = bSet;
            RefreshUIButtons();

            if (_bPerformReachabilityValidation)
            {
                _showLastReachabilityCheckResultTimer = 2.0f;
            }
            else
            {
                _showLastReachabilityCheckResultTimer = (_showLastReachabilityCheckResultTimer <= 0.0f) ? 2.0f : 0.0f;
                RefreshUIDebugText();
            }
        }

        #endregion // COMMON_UI_EVENTS


        #region REACHABILITY_CHECKS

        /// <summary>
        /// Acts only when reachability validation is on. It marks the UI busy, tints the reorder
        /// labels red when plot editing is allowed, and disables every button through
        /// RefreshUIButtons.
        /// </summary>
        public void OnReachabilityLevelChecksAreaStart(FloorAreaInstance floorArea)
        {
            if (_bPerformReachabilityValidation)
            {
                _textButtonUp.color = (_allowedButtonEditPlot) ? Color.red : Color.white;
                _textButtonDown.color = (_allowedButtonEditPlot) ? Color.red : Color.white;
                _bUIBusy = true;
                RefreshUIButtons();
            }
        }

        public void OnReachabilityPlotChecksAreaStart(FloorAreaPlotInstance plot)
        {
        }

        /// <summary>
        /// Stores the results and shows them for 10 seconds. It clears the busy state and label
        /// tints whether or not the check started while validation was on.
        /// </summary>
        public void OnReachabilityLevelChecksComplete(bool bSuccess, int numFails, List<ReachabilityManager.DebugCheckResult> checkResults)
        {
            _lastreachabilityCheckResults = checkResults;
            _showLastReachabilityCheckResultTimer = 10.0f;

            _textButtonUp.color = Color.white;
            _textButtonDown.color = Color.white;
            _bUIBusy = false;
            RefreshUIButtons();
        }

        public void OnReachabilityPlotChecksComplete(bool bSuccess, int numFails, List<ReachabilityManager.DebugCheckResult> checkResults)
        {

        }

        #endregion // REACHABILITY_CHECKS


        #region REACHABILITY_RESULTS

        private void UpdateShowReachabilityResults()
        {
            for (int i = 0; i < _lastreachabilityCheckResults.Count; i++)
            {
                var result = _lastreachabilityCheckResults[i];
            }
        }


        private void UpdateShowAllItemPositionsTimer()
        {
        }

        public void FlashShowAllItemPositions(float duration = 2.0f)
        {
        }

        #endregion // REACHABILITY_RESULTS


        #region LANDSCAPE_CLEAR_AND_COPY

        private void OnButtonClearLandscape()
        {
            PromptConfirmClearLandscapeDataOrResetToDefaults();
        }

        /// <summary>
        /// Flips whether landscape copy/paste covers all layers, then refreshes so the toggle shows
        /// the new value.
        /// </summary>
        private void OnButtonLandscapeAllLayers()
        {
            LevelEditorInstance.CopyPasteLandscapeAllLayers = !LevelEditorInstance.CopyPasteLandscapeAllLayers;
            RefreshUIButtons();
        }

        private void OnButtonLandscapeCopy()
        {
            CreateClipboardLandscape();
        }

        /// <summary>
        /// Needs both a clipboard and a selected plot. The dialog's three buttons map to responses
        /// 0 (all layers), 1 (current layer only) and 2, which falls through the switch and does
        /// nothing.
        /// </summary>
        private void OnButtonLandscapePaste()
        {
            if (_clipboardLandscape == null)
                return;

            FloorAreaPlotInstance plot = LevelEditorInstance.SelectedPlotArea;
            if (plot == null)
                return;

            string localizedTitle = ScriptLocalization.WorldEditor.LandscapePasteTitle;

            string localizedMessageOption1 = ScriptLocalization.WorldEditor.LandscapePasteAllLayers;
            string localizedMessageOption2 = ScriptLocalization.WorldEditor.LandscapePasteLayerOnly;
            string localizedMessageOption3 = ScriptLocalization.WorldEditor.LandscapePasteCancel;

            string message = $"{localizedMessageOption1}\n{localizedMessageOption2}\n{localizedMessageOption3}";

            bool Handler(int response)
            {
                switch (response)
                {
                    case 0: // All layers...
                        // Writes the clipboard into every layer's data first, then pushes it to
                        // the scene terrain with the all-layers flag.
                        plot.LandscapeCopyDataToLayers(_clipboardLandscape);
                        plot.LandscapePasteDataToScene(true);
                        break;

                    case 1: // Current layer only...
                        // Only the current layer's landscape config receives the clipboard before
                        // the scene is updated.
                        FloorAreaPlotAreaLandscapeConfig landscapeConfig = plot.GetLandscapeConfigForCurrentLayer();
                        landscapeConfig.CopyDataFromLandscape(_clipboardLandscape);
                        plot.LandscapePasteDataToScene();
                        break;
                }

                return true;
            }

            ShowWindow(localizedTitle, message,
                localizedMessageOption1,
                localizedMessageOption2,
                localizedMessageOption3,
                Handler);
        }

        private void OnButtonClearLayerItems()
        {
            PromptConfirmClearLayerItems();
        }

        private void OnButtonLayerItemsCopy()
        {
            CreateClipboardPlotItems();
        }

        /// <summary>
        /// Pastes copied items into the scene by duplicating the clipboard's item list. Before
        /// that, the selected plot's landscape data on all layers is cleared (not reset to
        /// defaults).
        /// </summary>
        private void OnButtonLayerItemsPaste()
        {
            if (_clipboardPlotItems == null)
                return;

            // This goes through PromptConfirmClearLandscapeData, which clears at once and returns
            // true, so the early return below is not taken.
            var bConfirmClear =
            PromptConfirmClearLandscapeDataPlotLayers(false);
            if (!bConfirmClear)
                return;

            FloorAreaPlotInstance plot = LevelEditorInstance.SelectedPlotArea;
            if (plot == null)
                return;

            List<GameItemInstance> list = _clipboardPlotItems.GameItems;
            // Duplication works from the clipboard's stored GameItemInstance list.
            GameControl.control.DuplicateItemsFromList(list);
        }

        /// <summary>
        /// The old clipboard is dropped first, so a failed copy with no plot selected leaves
        /// nothing to paste. Terrain data is copied only within the selected plot's bounds.
        /// </summary>
        private void CreateClipboardLandscape()
        {
            DestroyClipboardLandscape();

            FloorAreaPlotInstance plot = LevelEditorInstance.SelectedPlotArea;
            if (plot == null)
            {
                SetFlashMessage("Landscape NOT copied");
                return;
            }

            _clipboardLandscape = new Landscape();
            _clipboardLandscape.InitCopyDataFromScene(_sceneTerrain, plot.Bounds);

            SetFlashMessage("Landscape copied");

            RefreshUIButtons();
        }

        private void DestroyClipboardLandscape()
        {
            _clipboardLandscape = null;
        }

        /// <summary>
        /// Same pattern as the landscape copy: clear, check the selection, then capture the
        /// selected plot's items. The buttons are refreshed so paste becomes available.
        /// </summary>
        private void CreateClipboardPlotItems()
        {
            DestroyClipboardPlotItems();

            FloorAreaPlotInstance plot = LevelEditorInstance.SelectedPlotArea;
            if (plot == null)
            {
                SetFlashMessage("Plot items NOT copied");
                return;
            }

            _clipboardPlotItems = new PlotLayerClipboard();
            _clipboardPlotItems.InitCopyDataFromScene(plot);

            SetFlashMessage("Plot items copied");

            RefreshUIButtons();
        }

        private void DestroyClipboardPlotItems()
        {
            _clipboardPlotItems = null;
        }

        /// <summary>
        /// Any plot's tile change discards the landscape clipboard, whichever plot it came from.
        /// </summary>
        private void CheckInvalidateClipboardLandscapeOnPlotChange(FloorAreaPlotInstance plot)
        {
            if (_clipboardLandscape != null)
            {
                DestroyClipboardLandscape();
            }
        }

        /// <summary>
        /// Item clipboards survive tile changes on their own plot and are dropped only when another
        /// plot changes.
        /// </summary>
        private void CheckInvalidateClipboardPlotItemsOnPlotChange(FloorAreaPlotInstance plot)
        {
            if (_clipboardPlotItems != null)
            {
                if (_clipboardPlotItems.Plot != plot)
                {
                    DestroyClipboardPlotItems();
                }
            }
        }

        /// <summary>
        /// Offers three choices: response 0 resets the landscape to defaults, 1 clears the data,
        /// and any other response leaves it unchanged. Both real choices affect all layers of the
        /// selected plot.
        /// </summary>
        private void PromptConfirmClearLandscapeDataOrResetToDefaults()
        {
            string localizedTitle = ScriptLocalization.WorldEditor.LandscapeClearTitle;

            string localizedMessageOption1 = ScriptLocalization.WorldEditor.LandscapeClearDefaults;
            string localizedMessageOption2 = ScriptLocalization.WorldEditor.LandscapeClearClearData;
            string localizedMessageOption3 = ScriptLocalization.WorldEditor.LandscapePasteCancel;

            string message = $"{localizedMessageOption1}\n{localizedMessageOption2}\n{localizedMessageOption3}";

            bool Handler(int response)
            {
                switch (response)
                {
                    // Reset to defaults...
                    case 0:
                        PromptConfirmClearLandscapeDataPlotLayers(true);
                        break;

                    // Clear data...
                    case 1:
                        PromptConfirmClearLandscapeDataPlotLayers(false);
                        break;

                    default:
                        break;
                }

                return true;
            }

            ShowWindow(localizedTitle, message,
                localizedMessageOption1,
                localizedMessageOption2,
                localizedMessageOption3,
                Handler);
        }

        /// <summary>
        /// Always affects all plot layers and returns whatever PromptConfirmClearLandscapeData
        /// returns, which is true.
        /// </summary>
        private bool PromptConfirmClearLandscapeDataPlotLayers(bool bResetToDefaults)
        {
            var bAcceptClear = PromptConfirmClearLandscapeData(bResetToDefaults, true);
            if (!bAcceptClear)
                return false;

            return bAcceptClear;
        }

        /// <summary>
        /// Clears the selected plot's landscape directly, with no dialog, and reports true. A
        /// selected plot is required, because SelectedPlotArea is dereferenced without a check.
        /// </summary>
        private bool PromptConfirmClearLandscapeData(bool bResetToDefaults, bool bAffectAllPlotLayers)
        {
            bool bConfirm = false;

            LevelEditorInstance.SelectedPlotArea.LandscapeClear(bAffectAllPlotLayers, bResetToDefaults);
            bConfirm = true;

            return bConfirm;
        }

        /// <summary>
        /// Counts the items on the current layer and on all layers (negative counts clamp to 0) and
        /// inserts them into the localized option texts through string.Format's {0}. A selected
        /// plot is required.
        /// </summary>
        private void PromptConfirmClearLayerItems()
        {
            FloorAreaPlotInstance plot = LevelEditorInstance.SelectedPlotArea;
            int itemCountSelected = plot.GetPlotObjectCountForCurrentLayer(); ;
            itemCountSelected = Mathf.Max(0, itemCountSelected);

            int itemCountAll = plot.GetPlotObjectCountForAllLayers();
            itemCountAll = Mathf.Max(0, itemCountAll);

            string localizedMessageLayer = ScriptLocalization.WorldEditor.GameObjectsClearLayerOnly;
            string localizedMessageAll = ScriptLocalization.WorldEditor.GameObjectsClearAllLayers;

            localizedMessageLayer = string.Format(localizedMessageLayer, itemCountSelected);
            localizedMessageAll = string.Format(localizedMessageAll, itemCountAll);

            // Removal goes through GameControl.DestroyItem rather than destroying GameObjects
            // directly.
            void DestroyItemInstance(GameItemInstance item)
            {
                GameControl.control.DestroyItem(item);
            }

            bool Handler(int response)
            {
                switch (response)
                {
                    // Clear all layers...
                    case 0:
                        // The true flag walks items on every layer, matching the all-layers
                        // button, which is the first button of the dialog.
                        plot.ForAllItems((item) => DestroyItemInstance(item), true);
                        break;

                    // Current layer only...
                    case 1:
                        plot.ForAllItems((item) => DestroyItemInstance(item), false);
                        break;
                }
                return true;
            }

            // Show dialog
            string localizedTitle = ScriptLocalization.WorldEditor.GameObjectsClearTitle;
            string localizedMessageOption1 = ScriptLocalization.WorldEditor.GameObjectsClear;
            string localizedMessageOption2 = ScriptLocalization.WorldEditor.GameObjectsClearCancel;

            // The button order puts the all-layers text first and the current-layer text second,
            // which matches responses 0 and 1 in Handler; the third button cancels.
            ShowWindow(localizedTitle, $"{localizedMessageOption1}\n{localizedMessageLayer}\n{localizedMessageAll}",
                localizedMessageAll,
                localizedMessageLayer,
                localizedMessageOption2,
                Handler);
        }

        /// <summary>
        /// Opens a name-entry window for the selected plot. On OK the name is applied only if no
        /// plot already uses it; otherwise the clash is just logged.
        /// </summary>
        private void OnButtonRenamePlot()
        {
            FloorAreaPlotInstance plot = LevelEditorInstance.SelectedPlotArea;
            if (plot == null)
                return;


            string plotName = plot.EditorName;

            FloorAreaInstance floorArea = LevelEditorInstance.FloorAreaInstance;
            GameObject ParentGameObject = GetControlPanelParentGO();
            void Handler(PlotOptionsWindow.WindowStatus windowStatus)
            {
                if (windowStatus == PlotOptionsWindow.WindowStatus.EnterValue_OK)
                {
                    List<FloorAreaPlotInstance> floorPlotAreaInstances = floorArea.FloorAreaPlotInstances;
                    List<string> plotNameInstances = new List<string>();
                    for (int i = 0; i < floorPlotAreaInstances.Count; i++)
                        plotNameInstances.Add(floorPlotAreaInstances[i].EditorName);

                    int duplicatesIndex;
                    // The name list includes the plot being renamed, so submitting its current
                    // name is also reported as already existing.
                    duplicatesIndex = plotNameInstances.IndexOf(PlotOptionsWindow.InputText);
                    if (duplicatesIndex == -1)
                    {
                        plot.ChangeEditorPlotName(PlotOptionsWindow.InputText);
                    }
                    else
                    {
                        Debug.Log($"[vv] Plot name <{PlotOptionsWindow.InputText}> already exists.");
                    }
                }
            }
            // The parent GameObject is passed by reference, so the window call may replace the
            // local variable.
            ShowPlotOptionsEditWindow(plotName, ref ParentGameObject, Handler);
        }

        #endregion // LANDSCAPE_CLEAR_AND_COPY


        #region PLOT_UPDOWN

        /// <summary>
        /// Up is the negative direction and Down the positive one; the keyboard Q and A keys route
        /// here too.
        /// </summary>
        private void OnButtonUp()
        {
            OnButtonUpDown(-1.0f);
        }

        private void OnButtonDown()
        {
            OnButtonUpDown(1.0f);
        }

        private void OnButtonUpDown(float direction)
        {
            // Pressing the direction that is already active clears the reorder mode; any other
            // press selects that direction. For example, mode Down plus Down gives None, and mode
            // Up plus Down gives Down.
            LevelEditorInstance.FloorAreaInstance.PlotReorderMode = (LevelEditorInstance.FloorAreaInstance.PlotReorderMode == ((direction >= 0.0f) ? FloorAreaInstance.EPlotReorderMode.Down : FloorAreaInstance.EPlotReorderMode.Up)) ? FloorAreaInstance.EPlotReorderMode.None : ((direction >= 0.0f) ? FloorAreaInstance.EPlotReorderMode.Down : FloorAreaInstance.EPlotReorderMode.Up);
            RefreshUIButtons();
        }

        #endregion // PLOT_UPDOWN


        #region LAYERS

        /// <summary>
        /// The dropdown index is mapped through the config's layer menu; an index outside that list
        /// is ignored.
        /// </summary>
        private void OnDropdownCurrentLayer(int selectedItemIndex)
        {
            List<MenuOption> menuOptions = Config.GetMenuOptionsForPlotTilesLayers();
            if (selectedItemIndex < 0 || selectedItemIndex >= menuOptions.Count)
            {
                return;
            }

            MenuOption menu = menuOptions[selectedItemIndex];
            SetCurrentLayer((EPlotLayer)menu.Value);
        }

        #endregion // LAYERS


        #region TILE_BRUSH_TYPES

        /// <summary>
        /// The index is resolved against the same brush menu that the Comma and Period keys cycle
        /// through.
        /// </summary>
        private void OnDropdownCurrentTileType(int selectedItemIndex)
        {
            List<MenuOption> menuOptions = Config.GetMenuOptionsForCurrentBrushTileTypes();
            if (selectedItemIndex < 0 || selectedItemIndex >= menuOptions.Count)
            {
                return;
            }

            MenuOption menu = menuOptions[selectedItemIndex];
            SetCurrentBrushTileType((EPlotTileType)menu.Value);
        }

        #endregion // TILE_BRUSH_TYPES


        #region AUDIO_AMBIENCE

        /// <summary>
        /// Stores the chosen ambience type on the editor instance; the background colour is updated
        /// by RefreshUICurrentAudioAmbienceBG.
        /// </summary>
        private void OnDropdownCurrentAudioAmbience(int selectedItemIndex)
        {
            List<MenuOption> menuOptions = Config.GetMenuOptionsForCurrentAudioAmbience();
            if (selectedItemIndex < 0 || selectedItemIndex >= menuOptions.Count)
            {
                return;
            }

            MenuOption menu = menuOptions[selectedItemIndex];
            LevelEditorInstance.CurrentAudioAmbience = (AudioAmbience.EPlotAudioAmbienceType)menu.Value;
        }

        #endregion // AUDIO_AMBIENCE


        #endregion // UI_INTERACTION


        #region EVENTS


        /// <summary>
        /// Tile edits invalidate the copied landscape so stale terrain data is not pasted.
        /// </summary>
        private void OnPlotTilesChanged(LevelEditorEvents.PlotTilesChanged e)
        {
            CheckInvalidateClipboardLandscapeOnPlotChange(e.Plot);
        }

        /// <summary>
        /// Used by the number keys and the layer dropdown; it updates the instance and recolours
        /// the layer background.
        /// </summary>
        public void SetCurrentLayer(EPlotLayer plotLayer)
        {
            LevelEditorInstance.CurrentLayer = plotLayer;
            RefreshUICurrentLayerBG();
        }

        public void SetCurrentBrushTileType(EPlotTileType plotTileType)
        {
            LevelEditorInstance.CurrentBrushTileType = plotTileType;
            RefreshUICurrentTileTypeBG();
        }

        private void OnCursorModeChange(BuildEvents.CursorMode.CursorModeChange e)
        {
        }

        public void OnGameItemDestroyed(GameItemInstance item)
        {
        }


        /// <summary>
        /// The event's contents are not read; the selected plot is taken as the one whose height
        /// changed. Every row's validity indicator is refreshed afterwards as well.
        /// </summary>
        private void OnPlotHeightAmend(LevelEditorEvents.PlotHeightAmend e)
        {
            FloorAreaPlotInstance plot = GetTargetPlotAreaForHeightAmendment();
            UpdatePlotUIItemOverlayVisuals(plot != null && GetPlotUIItem(plot, out PlotUIItem plotUIItem) ? plotUIItem : null);

            RefreshUIPlotValidIndicators();
        }

        private FloorAreaPlotInstance GetTargetPlotAreaForHeightAmendment()
        {
            return LevelEditorInstance.SelectedPlotArea;
        }

        #endregion // EVENTS


        #region UI_ITEMS

        /// <summary>
        /// worldPositionStays false keeps the prefab's local layout under the table content instead
        /// of preserving its world position.
        /// </summary>
        private PlotUIItem CreatePlotUIItem(FloorAreaPlotInstance plot)
        {
            GameObject plotGO = Instantiate(_plotItemUIPrefab);
            plotGO.transform.SetParent(_plotTableContent.transform, false);

            PlotUIItem plotUIItem = plotGO.GetComponent<PlotUIItem>();
            plotUIItem.Setup(this, plot);

            return plotUIItem;
        }

        /// <summary>
        /// A null row is skipped. The call below resolves to UnityEngine.Object.Destroy, because
        /// this class's own Destroy takes no arguments.
        /// </summary>
        private void DestroyPlotUIItem(PlotUIItem plotUIItem)
        {
            if (plotUIItem == null)
                return;

            Destroy(plotUIItem.gameObject);
        }

        #endregion // UI_ITEMS


        #region VISUALS

        /// <summary>
        /// After a mode change, overlays default to visible for the selected row or during
        /// live-mode gameplay, and to hidden otherwise.
        /// </summary>
        private void OnModeChangePlotUIItem(PlotUIItem plotUIItem)
        {
            // Deal with plot-visual overlays...
            bool bSelected = plotUIItem.Selected;
            bool bIsGameplayPlayingAndLiveMode = LevelEditorInstance.IsGameplayPlaying() && LevelEditorInstance.PlotVisualsVisibilityConfig.GameplayVisibilityMode == LevelEditorPlotVisibilityConfig.EGameplayVisibilityMode.Live;
            bool bVisibleDefault = (bIsGameplayPlayingAndLiveMode || bSelected) ? true : false;

            plotUIItem.VisibleOverlays = bVisibleDefault;
            UpdatePlotUIItemOverlayVisuals(plotUIItem);
        }

        /// <summary>
        /// Recomputes each row's material colour from the config.
        /// </summary>
        private void UpdateAllPlotUIItemsVisualMaterial()
        {
            for (int i = 0; i < _plotUIItems.Count; i++)
            {
                PlotUIItem plotUIItem = _plotUIItems[i];
                plotUIItem.ColorMat = GetPlotUIItemMaterialColor(plotUIItem);
            }
        }

        /// <summary>
        /// Validity indicators are refreshed for all rows even when the row passed in is null; the
        /// visibility and material refresh apply only to a real row.
        /// </summary>
        private void UpdatePlotUIItemOverlayVisuals(PlotUIItem plotUIItem)
        {
            RefreshUIPlotValidIndicators();

            if (plotUIItem == null)
            {
                return;
            }

            plotUIItem.RefreshVisibility();
            plotUIItem.RefreshMaterialColor();
        }

        #endregion // VISUALS


        #region PLOT_OVERLAY_VISUALS

        /// <summary>
        /// Colour lookups are delegated to the config so the UI backgrounds and overlays share one
        /// palette.
        /// </summary>
        private Color GetColorForPlotLayer(EPlotLayer plotLayer)
        {
            return Config.GetColorForPlotLayer(plotLayer);
        }

        private Color GetColorForPlotTileType(EPlotTileType plotTileType)
        {
            return Config.GetColorForPlotTileType(plotTileType);
        }

        private Color GetColorForPlotAudioAmbience(byte brushType)
        {
            return Config.GetColorForPlotAudioAmbience(brushType);
        }

        private Color GetPlotUIItemMaterialColor(PlotUIItem plotUIItem)
        {
            return Config.GetPlotUIItemMaterialColor(plotUIItem);
        }

        #endregion // PLOT_OVERLAY_VISUALS


        #region PLOTS

        private void ShowSelectedPlotBounds()
        {
        }

        /// <summary>
        /// Draws bounds for every plot of the floor area, independent of the overlay hide toggle.
        /// </summary>
        private void ShowPlotBounds()
        {
            _plotVisualOverlayConfig.ShowPlotBounds(LevelEditorInstance.FloorAreaInstance);
        }

        /// <summary>
        /// Each row receives its list index as its layout position, so it should run after rows are
        /// added or removed.
        /// </summary>
        public void UpdatePlotItemRowUIs()
        {
            for (int i = 0; i < _plotUIItems.Count; i++)
            {
                _plotUIItems[i].RefreshLayout(i);
            }
        }

        #endregion // PLOTS


        #region PLOT_VALIDATION_INDICATORS

        /// <summary>
        /// Asks every row to re-evaluate its validity indicator.
        /// </summary>
        private void RefreshUIPlotValidIndicators()
        {
            for (int i = 0; i < _plotUIItems.Count; i++)
            {
                PlotUIItem plotUIItem = _plotUIItems[i];
                plotUIItem.RefreshValidIndicator();
            }
        }

        private bool IsPlotValid(FloorAreaPlotInstance plot)
        {
            bool bAllValid = false;

            return bAllValid;
        }

        #endregion // PLOT_VALIDATION_INDICATORS


        #region PLOT_VISUAL_OVERLAY_TOGGLES

        private void RefreshUIPlotToggles()
        {
            KeyCode keyCode = GetTogglePlotOverlayVisibilityKeyCode();
            // For example, KeyCode.LeftArrow becomes "left" and RightArrow becomes "right".
            string keyName = keyCode.ToString().Replace("Arrow", "").ToLower();
        }

        #endregion // PLOT_VISUAL_OVERLAY_TOGGLES


        #region CURRENT_LAYER_TILE_BRUSH_TYPE_UI

        /// <summary>
        /// The label is updated only while the timer runs, so the last message text stays in the
        /// hidden panel after it expires.
        /// </summary>
        public void RefreshUIFlashMessage()
        {
            if (_flashMessageTimer > 0.0f)
            {
                _textFlashMessage.text = _flashMessageStr;
            }

            _panelFlashMessage.SetActive(_flashMessageTimer > 0.0f);
        }

        /// <summary>
        /// Each background refresh reads the current value from the instance and asks the config
        /// for its colour.
        /// </summary>
        public void RefreshUICurrentLayerBG()
        {
            EPlotLayer plotLayer = LevelEditorInstance.CurrentLayer;
            Color color = GetColorForPlotLayer(plotLayer);
            _imageCurrentLayerBG.color = color;
        }

        public void RefreshUICurrentTileTypeBG()
        {
            EPlotTileType plotTileType = LevelEditorInstance.CurrentBrushTileType;
            Color color = GetColorForPlotTileType(plotTileType);
            _imageCurrentTileTypeBG.color = color;
        }

        public void RefreshUICurrentAudioAmbienceBG()
        {
            AudioAmbience.EPlotAudioAmbienceType audioAmbience = LevelEditorInstance.CurrentAudioAmbience;
            Color color = GetColorForPlotAudioAmbience((byte)audioAmbience);
            _imageCurrentAudioAmbienceBG.color = color;
        }

        #endregion // CURRENT_LAYER_TILE_BRUSH_TYPE_UI


        #region FLASH_MESSAGE_UI

        /// <summary>
        /// Counts down by the frame time and clamps at zero, so the following refresh hides the
        /// panel; the refresh runs every frame either way.
        /// </summary>
        private void UpdateFlashMessage()
        {
            if (_flashMessageTimer > 0.0f)
            {
                _flashMessageTimer -= Time.deltaTime;
                if (_flashMessageTimer <= 0.0f)
                {
                    _flashMessageTimer = 0.0f;
                }
            }
            RefreshUIFlashMessage();
        }

        #endregion // FLASH_MESSAGE_UI


        #region DYNAMIC_TEXT_ITEMS

        /// <summary>
        /// The timer restarts at the period whenever it has run out. Example: at 0 it is set to
        /// 2.0, then a frame of 0.016 s leaves 1.984, and it reaches zero after about two seconds.
        /// </summary>
        private void UpdateDynamicTextItems()
        {
            if (_dynamicTextItemsTimer <= 0.0f)
            {
                _dynamicTextItemsTimer = cDynamicTextItemsPeriod;
            }

            _dynamicTextItemsTimer -= Time.deltaTime;
            if (_dynamicTextItemsTimer <= 0.0f)
            {
            }
        }

        #endregion // DYNAMIC_TEXT_ITEMS


        #region MISC_UI_ELEMENTS

        /// <summary>
        /// Attaches the same reorder tooltip text to the up and down buttons, but only when the
        /// button carries a Tooltip component.
        /// </summary>
        private void SetupTooltips()
        {
            var tooltipButtonPlotDown = _buttonDown.GetComponent<Tooltip>();
            void TooltipButtonPlotDown(Tooltip tooltip)
            {
                tooltip.TooltipTextSetter = delegate ()
                {
                    return $"Changes the order that plot visual overlays are rendered.";
                };
            }
            if (tooltipButtonPlotDown != null)
                TooltipButtonPlotDown(tooltipButtonPlotDown);

            var tooltipButtonPlotUp = _buttonUp.GetComponent<Tooltip>();
            void TooltipButtonPlotUp(Tooltip tooltip)
            {
                tooltip.TooltipTextSetter = delegate ()
                {
                    return $"Changes the order that plot visual overlays are rendered.";
                };
            }
            if (tooltipButtonPlotUp != null)
                TooltipButtonPlotUp(tooltipButtonPlotUp);
        }

        /// <summary>
        /// A normalized position of 1 is the top of a Unity ScrollRect. With 10 rows, row index 3
        /// gives 1 - 3/10 = 0.7, the first row gives 1.0, and the last gives 0.1.
        /// </summary>
        private void CentreScrollListOnPlotItem(FloorAreaPlotInstance plot)
        {
            if (plot == null)
                return;

            int index = _plotUIItems.FindIndex((plotUIItem) => (plotUIItem.FloorAreaPlotInstance == plot));
            if (index == -1)
                return;

            _plotTableScrollRect.verticalNormalizedPosition = 1.0f - (float)index / (float)_plotUIItems.Count;
        }

        /// <summary>
        /// Stacks the rows top-down with 5 units of spacing, starting 2 units below the top, and
        /// sets the content height to the summed row heights. Two rows of height 30 land at y = -2
        /// and -37, and the content becomes 70 tall.
        /// </summary>
        private void UpdateScrollableContentAreaSize()
        {
            float heightAll = 0.0f;
            float yStack = 2.0f;

            for (int i = 0; i < _plotUIItems.Count; i++)
            {
                PlotUIItem plotUIItem = _plotUIItems[i];

                RectTransform rectTransform = plotUIItem.GetComponent<RectTransform>();
                float sizeY = rectTransform.sizeDelta.y;

                sizeY += 5.0f;

                heightAll += sizeY;

                Vector2 anchoredPosition = rectTransform.anchoredPosition;
                anchoredPosition.y = -yStack;

                rectTransform.anchoredPosition = anchoredPosition;
                yStack = yStack + sizeY;
            }

            RectTransform rectTransformContent = _plotTableContent.GetComponent<RectTransform>();

            Vector2 contentSize = rectTransformContent.sizeDelta;
            contentSize.y = heightAll;
            rectTransformContent.sizeDelta = contentSize;
        }

        #endregion // MISC_UI_ELEMENTS


        #region UI_BUTTON_PANELS

        /// <summary>
        /// Each of the four panels is set up independently with the same child-naming rules.
        /// </summary>
        private void SetupButtonPanels()
        {
            SetupButtonPanel(_buttonPanelModes);
            SetupButtonPanel(_buttonPanelLayerItems);
            SetupButtonPanel(_buttonPanelLandscape);
            SetupButtonPanel(_buttonPanelSaveLoad);
        }

        /// <summary>
        /// A child named "DropDownButton" is the button that opens the panel; any other child holds
        /// its button two levels down. Those other buttons, with their content positions, are
        /// collected into lists that the dropdown button's click listener receives.
        /// </summary>
        private void SetupButtonPanel(GameObject panel)
        {
            List<GameObject> ItemsList = new List<GameObject>();
            int cnt = panel.transform.childCount - 1;
            for (int i = 0; i <= cnt; i++)
                ItemsList.Add(panel.transform.GetChild(i).gameObject);

            DropdownMenu dropDownMenu = panel.GetComponent<DropdownMenu>();

            DropdownAnchorPosition dropDownAnchorPosition;
            List<Button> buttonsToBeHidden = new List<Button>();

            GameObject dropDownButton;
            Button dropDownButtonComponent;
            List<Vector2> dropDownButtonContentPositions = new List<Vector2>();

            for (int i = 0; i < ItemsList.Count; i++)
            {
                if (ItemsList[i].name == "DropDownButton")
                    dropDownButton = ItemsList[i];
                else
                    dropDownButton = ItemsList[i].transform.GetChild(0).GetChild(0).gameObject;
                dropDownButtonComponent = dropDownButton.GetComponent<Button>();

                if ((i == 0) && ItemsList[i].name != "DropDownButton")
                {
                    buttonsToBeHidden.Add(dropDownButtonComponent);
                }

                // A trailing child named StageBoundsNotification is removed from the list so it is
                // not treated as a pop-out button.
                if (ItemsList[ItemsList.Count - 1].name == "StageBoundsNotification")
                    ItemsList.RemoveAt(ItemsList.IndexOf(panel.transform.Find("StageBoundsNotification").gameObject));
                
                DropdownButtonContent dropDownButtonContent;
                // Every item except a final DropDownButton is a pop-out entry. The last item
                // counts as a pop-out too when it is not the DropDownButton child.
                if ((i != ItemsList.Count - 1) || ((i == (ItemsList.Count - 1)) && (ItemsList[i] != panel.transform.Find("DropDownButton").gameObject)))
                {
                    // setup pop-out buttons
                    dropDownButtonContent = ItemsList[i].GetComponent<DropdownButtonContent>();
                    buttonsToBeHidden.Add(dropDownButtonComponent);
                    dropDownButtonContentPositions.Add(dropDownButtonContent.GetDropdownButtonContentPosition()); // position
                }
                else
                {
                    // setup dropdown button
                    dropDownAnchorPosition = dropDownMenu.GetDropdownAnchorPosition();
                    // The lists are captured by reference and the loop keeps filling them, so the
                    // click handler sees every collected button, not just those added before this
                    // point.
                    dropDownButtonComponent.onClick.AddListener(delegate { ShowDropdownMenu(buttonsToBeHidden, dropDownButtonContentPositions, dropDownMenu); });
                    dropDownButtonComponent.transform.localPosition = dropDownAnchorPosition.Anchor;
                }
            }
        }

        private void SetupAudioAmbienceOptions()
        {
            int cnt = Config.AudioAmbienceConfigs.Count;
            for (int i = 0; i < cnt; i++)
            {
                AudioAmbience.EPlotAudioAmbienceType audioAdius = (AudioAmbience.EPlotAudioAmbienceType)Config.AudioAmbienceConfigs[i].Value;
            }
        }
        #endregion // UI_BUTTON_PANELS


        #region DEBUG_RENDERING

        private void DebugRenderItemPositions()
        {
        }

        #endregion // DEBUG_RENDERING


        #region DEBUG

        /// <summary>
        /// Writes each result's position message into the debug label in yellow; each assignment
        /// replaces the previous text, so the label ends with the last result's message.
        /// </summary>
        private void ShowLastReachabilityCheckResults()
        {
            if (_lastreachabilityCheckResults == null)
                return;

            for (int i = 0; i < _lastreachabilityCheckResults.Count; i++)
            {
                var checkResult = _lastreachabilityCheckResults[i];
                _textDebug.text = checkResult.posMessage;
                _textDebug.color = Color.yellow;
            }
        }

        #endregion // DEBUG
    }
}
