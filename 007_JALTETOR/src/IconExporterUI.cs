/*
 * Runs an in-game icon export screen. It loads all game item definitions, orders and filters them
 * into a searchable dropdown, and lets the user tune camera and lighting. It then renders the
 * selected item's camera view to PNG data, stored in small in-memory ZIP archives with a
 * MessagePack metadata entry and written to disk. Setup must run first: it stores the lighting
 * config, camera and variation databases, builds the item list and wires every control through the
 * input panel or button listeners. Most control handlers apply their change to the lighting
 * config, camera or ambient occlusion feature and then raise a public Action for an outside
 * controller. Selecting an item refreshes the variation dropdown and sets a flag that Update polls
 * before checking the item's icon reference, while Export (and ExportAll if it runs to the end)
 * destroy this GameObject afterwards.
 */
using Il2CppDummyDll;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.InputSystem;
using Unity.Entities;
using System.IO;
using UnityEngine.Rendering;
using UnityEngine.Rendering.Universal;
using UnityEngine.Networking;
using MessagePack;
using BELLENO.Core.UI;
using CielaSpike;

namespace JALTETOR
{
    /// <summary>
    /// The public Action fields are the outward interface: each private handler below changes local
    /// state where needed and then invokes its Action with ?., so an unassigned Action is simply
    /// skipped.
    /// </summary>
    public class IconExporterUI : MonoBehaviour
    {
        /// <summary>
        /// Which of the two tab panels is shown. Icon is the enum's first value and so the field's
        /// default, which makes the switch to Options in Awake count as a change.
        /// </summary>
        private enum TabPanelType
        {
            Icon,
            Options
        }

        /// <summary>
        /// _inputPanel registers the sliders, toggles, float fields and dropdowns and supplies
        /// their value-changed callbacks, while plain buttons get onClick listeners directly in
        /// Setup.
        /// </summary>
        [SerializeField] private IconExporterInputPanel _inputPanel;
        [SerializeField] private TMP_InputField _inputSearch;
        [SerializeField] private TMP_Text _title;
        [SerializeField] private TMP_Text _positionLabel;
        [SerializeField] private TMP_Text _rotationLabel;
        [SerializeField] private TMP_Text _cameraDistanceLabel;
        [SerializeField] private TMP_Text _cameraOrbitLabel;
        [SerializeField] private TMP_Text _itemsCountText;
        /// <summary>
        /// _exportAllButtonText doubles as the run flag for ExportAllProcess: the loop keeps going
        /// only while this label reads exactly "Stop".
        /// </summary>
        [SerializeField] private TMP_Text _exportAllButtonText;
        [SerializeField] private TMP_Text _resetAllUserDataButtonText;
        [SerializeField] private Slider _sliderCameraFOV;
        [SerializeField] private Slider _sliderAOIntensity;
        [SerializeField] private Slider _sliderLightIntensity;
        [SerializeField] private Slider _sliderIndirectLightIntensity;
        [SerializeField] private Slider _sliderShadowStrengthIntensity;
        [SerializeField] private Toggle _toggleRenderShadows;
        [SerializeField] private Toggle _toggleParticleSystems;
        [SerializeField] private Toggle _toggleUseBGTransparency;
        [SerializeField] private Toggle _toggleNonPlayerItemsOnly;
        [SerializeField] private Toggle _toggleNonPlayerItemsNeedingUpdatingOnly;
        [SerializeField] private Toggle _toggleUpdateNonPlayerItemDefinitions;
        [SerializeField] private UIButton _resetLightingButton;
        [SerializeField] private UIButton _resetItemUserData;
        [SerializeField] private UIButton _resetAllItemsUserData;
        [SerializeField] private UIButton _updateAllItemDefinitions;
        [SerializeField] private UIButton _changeColorBlackButton;
        [SerializeField] private UIButton _changeColorWhiteButton;
        [SerializeField] private UIButton _changeColorGreenButton;
        [SerializeField] private UIButton _closeButton;
        /// <summary>
        /// _rawImageMain shows the live render and is tinted by the background buttons;
        /// _rawImage256 and _rawImage180 get a texture only during a single Export, and
        /// _rawImage256's colour is the key colour for ProcessTextureTransparency.
        /// </summary>
        [SerializeField] private RawImage _rawImageMain;
        [SerializeField] private RawImage _rawImage256;
        [SerializeField] private RawImage _rawImage180;
        [SerializeField] private TMP_InputField _positionOffsetX;
        [SerializeField] private TMP_InputField _positionOffsetY;
        [SerializeField] private TMP_InputField _positionOffsetZ;
        [SerializeField] private TMP_Dropdown _gameItemDropdown;
        [SerializeField] private TMP_Dropdown _gameItemVariationDropdown;
        [SerializeField] private UIButton _exportButton;
        [SerializeField] private UIButton _exportAllButton;
        [SerializeField] private GameObject _exportingBlockerPanel;
        [SerializeField] private TMP_Text _exportingCounterText;
        [SerializeField] private TMP_Text _exportingNameText;
        [SerializeField] private UIButton _tabButtonIcon;
        [SerializeField] private UIButton _tabButtonOptions;
        [SerializeField] private GameObject _tabPanelIcon;
        [SerializeField] private GameObject _tabPanelOptions;

        /// <summary>
        /// _lightingConfig is the object passed to Setup; the lighting handlers write into it in
        /// place and SetLighting pushes the whole config onto the camera object.
        /// </summary>
        private LightingConfig _lightingConfig;
        private float _defaultLightingIntensity;
        private float _defaultIndirectLightingIntensity;
        private float _defaultCameraFOV;
        private float _defaultAOIntensity;
        private float _defaultShadowStrength;
        /// <summary>
        /// _gameItemDefinitions is the full ordered list; _shortListDefinitions is the filtered
        /// subset shown in _gameItemDropdown, so a dropdown index is an index into the short list.
        /// </summary>
        private List<GameItemDefinition> _gameItemDefinitions;
        private List<GameItemDefinition> _shortListDefinitions;
        private List<GameItemVariationDefinition> _gameItemVariations;
        private List<GameItemUpgradeDefinition> _gameItemUpgrades;
        private GameItemDefinition _selectedGameItemDefinition;
        /// <summary>
        /// One reusable buffer, cleared and refilled whenever the item dropdown is rebuilt.
        /// </summary>
        private List<TMP_Dropdown.OptionData> _optionData;
        private Camera _camera;
        private HBAORenderFeature _hbao;
        private List<GameItemVariationDatabase> _gameItemVariationDatabase;

        private TabPanelType _tabPanelType;

        public static string cNonPlayerItemsFolderName = "NonPlayerItems";
        public static string cNonPlayerItemsParentFolderSpec = "Player/BELLENO/Data/{0}/"; // {0} = GameItemDefinition.ItemType.ToString()

        /// <summary>
        /// Filter flags read by RefreshSearch and ValidateValidateSelectedItem; the first and third
        /// toggles rerun the search when changed, while _bUpdateNonPlayerItemDefinitions only
        /// affects the next validation.
        /// </summary>
        private bool _bNonPlayerItemsOnly = false;
        private bool _bUpdateNonPlayerItemDefinitions = true;
        private bool _bNonPlayerItemNeedingUpdating = false;

        /// <summary>
        /// Set on each item selection and cleared by CheckPendingValidateSelectedItem once
        /// CharacterManager reports an item graphics object, so validation waits for that object
        /// rather than running in the selection handler.
        /// </summary>
        private bool _bValidateSelectedItemPending = false;

        private bool _bUseBGTransparency = false;

        public Action OnExporterClosed;

        /// <summary>
        /// Raised from OnSelectedItemChanged with a null upgrade; no code in this class passes an
        /// upgrade.
        /// </summary>
        public Action<GameItemDefinition, GameItemUpgradeDefinition> OnItemSelected;
        public Action<GameItemVariationDefinition> OnItemVariantSelected;

        public Action OnExportPressed;
        public Action OnExportAllPressed;

        public Action<Color> OnBackgroundColourChanged;
        public Action<float> OnLightIntensityChanged;
        public Action<float> OnIndirectLightIntensityChanged;
        public Action<float> OnShadowIntensityChanged;
        public Action<float> OnCameraFOVChanged;
        public Action<float> OnAOIntensityChanged;
        public Action<bool> OnRenderShadowsChanged;
        public Action<bool> OnRenderParticlesChanged;
        public Action<Vector3> OnPositionOffsetChanged;

        public Action OnReset;
        public Action OnResetItemUserData;
        public Action OnResetAllItemsUserData;

        public Action<Vector2> OnCameraPan;
        public Action<float> OnObjectRotate;
        public Action<Vector2> OnCameraRotate;
        public Action<float> OnCameraZoom;

        /// <summary>
        /// EnableParticles reads the toggle live. ShortListDefinitions hands out the current list
        /// object, and RefreshSearch assigns a new list each time, so a caller must read the
        /// property again to see later results.
        /// </summary>
        public bool EnableParticles => _toggleParticleSystems.isOn;
        public bool IsNonPlayerItemsOnly => _bNonPlayerItemsOnly;
        public List<GameItemDefinition> ShortListDefinitions => _shortListDefinitions;

        /// <summary>
        /// Runs before Setup, so only serialized panels and buttons are touched. Because the field
        /// still holds Icon, the call goes through and, as the previous tab counts as Icon, also
        /// focuses the search field.
        /// </summary>
        private void Awake()
        {
            SetTabPanelType(TabPanelType.Options);
        }

        /// <summary>
        /// Must be called once before the UI is used, since every other method relies on the lists,
        /// camera and config stored here. Order matters: definitions are loaded and ordered,
        /// RefreshSearch fills the short list before its listener is attached, and controls are set
        /// from the scene before their handlers are registered. Only then is the first item shown
        /// and the rebinding coroutine started.
        /// </summary>
        public void Setup(LightingConfig lightingConfig, Camera camera, List<GameItemVariationDatabase> gameItemVariationDatabase)
        {
            _defaultLightingIntensity = lightingConfig.LightIntensity;
            _defaultIndirectLightingIntensity = lightingConfig.IndirectLightIntensity;
            _defaultCameraFOV = lightingConfig.CameraFOV;
            _defaultAOIntensity = lightingConfig.AmbientOcclusionDirectLightingStrength;
            _defaultShadowStrength = lightingConfig.shadowStrength;
            _lightingConfig = lightingConfig;
            _camera = camera;

            // TryGetComponent leaves _hbao null when the camera has no HBAORenderFeature;
            // ResetLightingVariables and OnAOIntensityChanged_Inner read _hbao.settings and depend
            // on it being found.
            _camera.TryGetComponent<HBAORenderFeature>(out _hbao);

            _gameItemVariationDatabase = gameItemVariationDatabase;

            // Loads every GameItemDefinition in the valid resource group, drops DynamicElement
            // items and sorts the rest by asset name; that name order is kept as the tie-break of
            // the key sort below.
            _gameItemDefinitions = new List<GameItemDefinition>(ResourceManager.LoadAllGroupResourcesByResourceType<GameItemDefinition>(GameItemDefinition.VALID_ITEM_RESOURCE_GROUP, false));
            _gameItemDefinitions.RemoveAll(item => item.ItemType == GameItemType.DynamicElement);
            _gameItemDefinitions.Sort((item1, item2) => item1.name.CompareTo(item2.name));

            // Gives each definition a sort key from the variation databases. Databases are
            // searched in order, and in the first one holding a spec whose non-zero hash equals
            // the item Id, the first such spec's SortOrder is taken and the search stops.
            foreach (var variation in _gameItemDefinitions)
            {
                // index starts at int.MaxValue so the first match replaces it; a spec whose
                // SortOrder is itself int.MaxValue fails the comparison, leaves bFound false and
                // the item is treated as unmatched.
                int index = int.MaxValue;
                bool bFound = false;

                foreach (var gameItemVariationDB in _gameItemVariationDatabase)
                {
                    foreach (var variationSpec in gameItemVariationDB.GameItemVariationSpecs)
                    {
                        if ((variation.Id == variationSpec.Identity.Hash) && (variationSpec.Identity.Hash != 0))
                        {
                            if (index > variationSpec.SortOrder)
                            {
                                index = variationSpec.SortOrder;
                                bFound = true;
                            }

                            break;
                        }
                    }

                    if (bFound == true)
                    {
                        break;
                    }
                }

                if (bFound == true)
                {
                    variation.TEMPSortOrder = (uint)index;
                }
                else
                {
                    // Unmatched items get uint.MaxValue, which puts them after every matched item
                    // in the next sort.
                    variation.TEMPSortOrder = uint.MaxValue;
                }
            }

            // Ascending by TEMPSortOrder, ties by name. Example: A with key 2, B with key 1, and C
            // and D unmatched gives B, A, then C and D in name order.
            _gameItemDefinitions.Sort((item1, item2) => item1.TEMPSortOrder < item2.TEMPSortOrder ? -1 : (item1.TEMPSortOrder > item2.TEMPSortOrder ? 1 : item1.name.CompareTo(item2.name)));

            // Sort pets to the top because they are first in this game
            var hasPush = _gameItemDefinitions.FindAll(item => item.ItemType == GameItemType.PerkPetPush);
            var ignorePush = _gameItemDefinitions.FindAll(item => item.ItemType == GameItemType.PerkPetIgnore);
            var pushReduce = _gameItemDefinitions.FindAll(item => item.ItemType == GameItemType.PerkPetReduceChargeBar);
            var allowRevive = _gameItemDefinitions.FindAll(item => item.ItemType == GameItemType.PerkPetAllowReviveTeam);
            var reviveUseChargeBar = _gameItemDefinitions.FindAll(item => item.ItemType == GameItemType.PerkPetReviveUsesChargeBar);
            var addSlowMo = _gameItemDefinitions.FindAll(item => item.ItemType == GameItemType.PerkPetAddSlowMo);
            var secondDash = _gameItemDefinitions.FindAll(item => item.ItemType == GameItemType.PerkPetSecondDash);
            var dangerFeedback = _gameItemDefinitions.FindAll(item => item.ItemType == GameItemType.PerkPetDangerFeedback);
            var reviveReduction = _gameItemDefinitions.FindAll(item => item.ItemType == GameItemType.PerkPetReducedReviveTime);
            var consecutiveRevive = _gameItemDefinitions.FindAll(item => item.ItemType == GameItemType.PerkPetReviveConsecutive);
            var reduceDodgeCD = _gameItemDefinitions.FindAll(item => item.ItemType == GameItemType.PerkPetReduceDodgeCD);

            // Every item of the eleven pet perk types is taken out so its group can be reinserted
            // at the front; within a group, items keep the order from the sorts above.
            _gameItemDefinitions.RemoveAll(item => hasPush.Contains(item) || ignorePush.Contains(item) || pushReduce.Contains(item)
              || allowRevive.Contains(item) || reviveUseChargeBar.Contains(item) || addSlowMo.Contains(item)
              || secondDash.Contains(item) || dangerFeedback.Contains(item) || reviveReduction.Contains(item) 
              || consecutiveRevive.Contains(item) || reduceDodgeCD.Contains(item));

            // Each InsertRange(0, ...) puts its group ahead of everything already there, so the
            // last call ends on top: the list begins consecutiveRevive, reviveReduction,
            // dangerFeedback, secondDash, reduceDodgeCD, addSlowMo, reviveUseChargeBar,
            // allowRevive, pushReduce, ignorePush, hasPush, then all other items.
            _gameItemDefinitions.InsertRange(0, hasPush);
            _gameItemDefinitions.InsertRange(0, ignorePush);
            _gameItemDefinitions.InsertRange(0, pushReduce);
            _gameItemDefinitions.InsertRange(0, allowRevive);
            _gameItemDefinitions.InsertRange(0, reviveUseChargeBar);
            _gameItemDefinitions.InsertRange(0, addSlowMo);
            _gameItemDefinitions.InsertRange(0, reduceDodgeCD);
            _gameItemDefinitions.InsertRange(0, secondDash);
            _gameItemDefinitions.InsertRange(0, dangerFeedback);
            _gameItemDefinitions.InsertRange(0, reviveReduction);
            _gameItemDefinitions.InsertRange(0, consecutiveRevive);

            // Variations and upgrades are loaded and name-sorted; RefreshVariationsDropdown finds
            // variations in this list by Id.
            _gameItemVariations = new List<GameItemVariationDefinition>(ResourceManager.LoadAllGroupResourcesByResourceType<GameItemVariationDefinition>(GameItemVariationDefinition.VALID_ITEM_RESOURCE_GROUP, false));
            _gameItemVariations.Sort((item1, item2) => item1.name.CompareTo(item2.name));

            _gameItemUpgrades = new List<GameItemUpgradeDefinition>(ResourceManager.LoadAllGroupResourcesByResourceType<GameItemUpgradeDefinition>(GameItemUpgradeDefinition.VALID_ITEM_RESOURCE_GROUP, false));
            _gameItemUpgrades.Sort((item1, item2) => item1.name.CompareTo(item2.name));

            _optionData = new List<TMP_Dropdown.OptionData>();

            // Builds the short list and dropdown once with the current search text before the
            // listener is attached, so the dropdown is filled even if the user never types.
            OnSearchChanged(null);
            _inputSearch.onValueChanged.AddListener(OnSearchChanged);

            // Copies scene lighting into _lightingConfig and the controls; it needs _camera and
            // _hbao from above.
            ResetLightingVariables();

            // # Lighting
            _inputPanel.RegisterFloatInputField(_positionOffsetX, EPropertyEvent.OnValueChanged, OnChangedPositionOffset_Inner);
            _inputPanel.RegisterFloatInputField(_positionOffsetY, EPropertyEvent.OnValueChanged, OnChangedPositionOffset_Inner);
            _inputPanel.RegisterFloatInputField(_positionOffsetZ, EPropertyEvent.OnValueChanged, OnChangedPositionOffset_Inner);

            // Dropdown changes arrive as option indexes: OnGameItemChanged maps them into the
            // short list and OnGameItemVariationChanged into the variation options.
            _inputPanel.RegisterOnAssetChanged(_gameItemDropdown, OnGameItemChanged);
            _inputPanel.RegisterOnAssetChanged(_gameItemVariationDropdown, OnGameItemVariationChanged);
            _inputPanel.RegisterFloatInputField(_sliderAOIntensity, EPropertyEvent.OnValueChanged, OnAOIntensityChanged_Inner);
            _inputPanel.RegisterFloatInputField(_sliderCameraFOV, EPropertyEvent.OnValueChanged, OnCameraFOVChanged_Inner);
            _inputPanel.RegisterFloatInputField(_sliderLightIntensity, EPropertyEvent.OnValueChanged, OnLightIntensityChanged_Inner);
            _inputPanel.RegisterFloatInputField(_sliderIndirectLightIntensity, EPropertyEvent.OnValueChanged, OnIndirectIntensityChanged_Inner);
            _inputPanel.RegisterFloatInputField(_sliderShadowStrengthIntensity, EPropertyEvent.OnValueChanged, OnShadowStrengthChanged_Inner);
            _inputPanel.RegisterBooleanToggle(_toggleRenderShadows, EPropertyEvent.OnValueChanged, OnRenderShadowsChanged_Inner);
            _inputPanel.RegisterBooleanToggle(_toggleUseBGTransparency, EPropertyEvent.OnValueChanged, OnToggleUseBGTransparencyChanged_Inner);
            _inputPanel.RegisterBooleanToggle(_toggleParticleSystems, EPropertyEvent.OnValueChanged, OnRenderParticlesChanged_Inner);
            _inputPanel.RegisterBooleanToggle(_toggleNonPlayerItemsOnly, EPropertyEvent.OnValueChanged, OnToggleNonPlayerItemsOnly_Inner);
            _inputPanel.RegisterBooleanToggle(_toggleNonPlayerItemsNeedingUpdatingOnly, EPropertyEvent.OnValueChanged, OnToggleNonPlayerItemsNeedingUpdatingOnly_Inner);
            _inputPanel.RegisterBooleanToggle(_toggleUpdateNonPlayerItemDefinitions, EPropertyEvent.OnValueChanged, OnToggleUpdateNonPlayerItemDefinitions_Inner);

            _resetLightingButton.onClick.AddListener(OnResetLightingChanged);
            _resetItemUserData.onClick.AddListener(OnResetItemUserData_Inner);
            _resetAllItemsUserData.onClick.AddListener(OnResetAllItemsUserData_Inner);
            _updateAllItemDefinitions.onClick.AddListener(OnUpdateAllItemDefinitions_Inner);

            // # Background
            _changeColorBlackButton.onClick.AddListener(OnColorChangedBlack);
            _changeColorWhiteButton.onClick.AddListener(OnColorChangedWhite);
            _changeColorGreenButton.onClick.AddListener(OnColorChangedGreen);

            _closeButton.onClick.AddListener(OnClosePressed);

            _exportButton.onClick.AddListener(OnExport_Inner);
            _exportAllButton.onClick.AddListener(OnExportAll_Inner);

            _tabButtonIcon.onClick.AddListener(OnTabButtonIconClicked);
            _tabButtonOptions.onClick.AddListener(OnTabButtonOptionsClicked);

            // After the reordering, the first item is a pet perk item whenever any exist. Here it
            // only fills the labels with zeroed transform values; OnItemSelected is not raised and
            // no variations are built for it.
            _selectedGameItemDefinition = GetFirstGameItemDefinition();

            if (_selectedGameItemDefinition != null)
            {
                SetItemData(_selectedGameItemDefinition.NameIdentity.DeveloperEntry, Vector3.zero, 0f, Vector2.zero, 0.5f);
            }

            // Started last, after every listener above exists.
            StartCoroutine(IconExporterInputRebinder.RebindControls(this));
        }

        /// <summary>
        /// Only formats the labels, two decimals each; e.g. position (1, 0.5, -2) shows as
        /// "Position: 1.00, 0.50, -2.00". Nothing here moves the item or the camera.
        /// </summary>
        public void SetItemData(string name, Vector3 position, float rotation, Vector2 orbitAngles, float cameraDistance)
        {
            _title.text = name;
            _positionLabel.text = $"Position: {position.x:0.00}, {position.y:0.00}, {position.z:0.00}";
            _rotationLabel.text = $"Rotation: {rotation:0.00}";
            _cameraDistanceLabel.text = $"Camera Distance: {cameraDistance:0.00}";
            _cameraOrbitLabel.text = $"Orbit: {orbitAngles.x:0.00}, {orbitAngles.y:0.00}";
        }

        /// <summary>
        /// Only the main preview is assigned; the two smaller previews receive a texture only
        /// inside ExportProcess.
        /// </summary>
        public void SetRenderTexture(RenderTexture renderTexture)
        {
            _rawImageMain.texture = renderTexture;
        }

        /// <summary>
        /// Returns null before Setup has loaded definitions or when the list is empty; after
        /// SetItems it returns the first of that list.
        /// </summary>
        public GameItemDefinition GetFirstGameItemDefinition()
        {
            if (_gameItemDefinitions != null && _gameItemDefinitions.Count > 0)
            {
                return _gameItemDefinitions[0];
            }

            return null;
        }

        /// <summary>
        /// bForce reapplies the current tab. bFocusSearch is read from the previous tab before it
        /// is overwritten, so the search field gets focus when leaving the Icon tab, not when
        /// entering it.
        /// </summary>
        private void SetTabPanelType(TabPanelType tabPanelType, bool bForce = false)
        {
            // No change
            if (tabPanelType == _tabPanelType && bForce == false)
            {
                return;
            }

            bool bFocusSearch = _tabPanelType == TabPanelType.Icon;

            _tabPanelType = tabPanelType;

            _tabPanelIcon.SetActive(_tabPanelType == TabPanelType.Icon);
            _tabPanelOptions.SetActive(_tabPanelType == TabPanelType.Options);

            if (bFocusSearch == true)
            {
                _inputSearch.Select();
                _inputSearch.ActivateInputField();
            }

            SetButtonStatus(_tabButtonIcon, true, _tabPanelType == TabPanelType.Icon);
            SetButtonStatus(_tabButtonOptions, true, _tabPanelType == TabPanelType.Options);
        }

        /// <summary>
        /// Polls every frame, but validation runs at most once per selection because the check
        /// clears the pending flag.
        /// </summary>
        private void Update()
        {
            CheckPendingValidateSelectedItem();
        }

        private void SetButtonStatus(UIButton button, bool bEnabled, bool bSelected)
        {
            button.interactable = bEnabled;
        }

        /// <summary>
        /// index is a dropdown position, and RefreshSearch builds the dropdown from
        /// _shortListDefinitions in the same order; indexes at or past the list end are ignored.
        /// </summary>
        private void OnGameItemChanged(int index)
        {
            if (index < _shortListDefinitions.Count)
                OnSelectedItemChanged(_shortListDefinitions[index]);
        }

        /// <summary>
        /// Variations are rebuilt for the new item before OnItemSelected is raised, and validation
        /// is only queued here, to run from Update.
        /// </summary>
        private void OnSelectedItemChanged(GameItemDefinition selectedGameItemDefinition)
        {
            _selectedGameItemDefinition = selectedGameItemDefinition;

            RefreshVariationsDropdown();
            
            OnItemSelected?.Invoke(_selectedGameItemDefinition, null);

            _bValidateSelectedItemPending = true;
        }

        /// <summary>
        /// The cast holds for options added by RefreshVariationsDropdown, which are all
        /// GameItemVariation; entry 0 carries a null variation, so listeners receive null for
        /// "&lt;empty&gt;".
        /// </summary>
        private void OnGameItemVariationChanged(int index)
        {
            var variation = (GameItemVariation)_gameItemVariationDropdown.options[index];
            OnItemVariantSelected?.Invoke(variation.selected);
        }

        private void OnClosePressed()
        {
            OnExporterClosed?.Invoke();
        }

        /// <summary>
        /// Replaces the full list and labels options by asset name rather than DeveloperEntry as
        /// RefreshSearch does. _shortListDefinitions is not rebuilt here; the next RefreshSearch
        /// filters this new list.
        /// </summary>
        public void SetItems(List<GameItemDefinition> items)
        {
            _gameItemDefinitions = items;

            var dropdown = _gameItemDropdown;

            dropdown.ClearOptions();

            _optionData.Clear();

            for (var i = 0; i < items.Count; ++i)
            {
                var item = items[i];
                _optionData.Add(new GameItemDefinition.GameItemOption(item.name, item));
            }

            dropdown.AddOptions(_optionData);
            dropdown.RefreshShownValue();
        }

        /// <summary>
        /// Copies seven lighting fields from the scene config into _lightingConfig, then sets the
        /// controls from the camera, that config and the HBAO settings. CameraFOV is not copied;
        /// the FOV slider takes the camera's current field of view instead.
        /// </summary>
        public void ResetLightingVariables()
        {
            // The camera's URP volumeTrigger must be set and carry a LightingConfig for the copies
            // below to work.
            var lightingConfig = _camera.GetUniversalAdditionalCameraData().volumeTrigger.GetComponent<LightingConfig>();

            _lightingConfig.LightColour = lightingConfig.LightColour;
            _lightingConfig.LightIntensity = lightingConfig.LightIntensity;
            _lightingConfig.IndirectLightIntensity = lightingConfig.IndirectLightIntensity;
            _lightingConfig.IndirectAmbientLightColour = lightingConfig.IndirectAmbientLightColour;
            _lightingConfig.AmbientOcclusionDirectLightingStrength = lightingConfig.AmbientOcclusionDirectLightingStrength;
            _lightingConfig.shadowStrength = lightingConfig.shadowStrength;
            _lightingConfig.MainLightShadows = lightingConfig.MainLightShadows;

            _sliderCameraFOV.value = _camera.fieldOfView;
            _sliderShadowStrengthIntensity.value = _lightingConfig.shadowStrength;
            _sliderLightIntensity.value = _lightingConfig.LightIntensity;
            _sliderIndirectLightIntensity.value = _lightingConfig.IndirectLightIntensity;
            _sliderAOIntensity.value = _hbao.settings.directLightingStrength;

            _toggleRenderShadows.isOn = _camera.GetUniversalAdditionalCameraData().renderShadows;
        }

        /// <summary>
        /// Matches the listener signature only; the string is ignored because RefreshSearch reads
        /// _inputSearch.text itself.
        /// </summary>
        private void OnSearchChanged(string str)
        {
            RefreshSearch();
        }

        /// <summary>
        /// Rebuilds the short list and the dropdown. Matching is case-insensitive on
        /// DeveloperEntry, and in non-player mode also on the asset name; an empty search matches
        /// every item. The removal pass then drops items without an IconPrefab in non-player mode,
        /// and items whose NeedsUpdating is false when that toggle is on. Example: "sw" keeps
        /// "Sword" and "Swamp Pet"; non-player mode then drops whichever lacks an IconPrefab.
        /// </summary>
        private void RefreshSearch()
        {
            _shortListDefinitions = _bNonPlayerItemsOnly == false
                ? _gameItemDefinitions.FindAll(item => item.NameIdentity.DeveloperEntry.Contains(_inputSearch.text, StringComparison.OrdinalIgnoreCase))
                : _gameItemDefinitions.FindAll(item => item.name.Contains(_inputSearch.text, StringComparison.OrdinalIgnoreCase) || item.NameIdentity.DeveloperEntry.Contains(_inputSearch.text, StringComparison.OrdinalIgnoreCase));

            _shortListDefinitions.RemoveAll((item) => 
            { 
                return (_bNonPlayerItemsOnly == true && item.IconSpec.IconPrefab == null) 
                    || (_bNonPlayerItemNeedingUpdating == true && item.NeedsUpdating == false); 
            });

            var dropdown = _gameItemDropdown;
            dropdown.ClearOptions();

            _optionData.Clear();

            // Each option is a GameItemOption labelled with DeveloperEntry and carrying the
            // definition; OnUpdateAllItemDefinitions reads Item back out of these options.
            foreach (var item in _shortListDefinitions)
            {
                _optionData.Add(new GameItemDefinition.GameItemOption(item.NameIdentity.DeveloperEntry, item));
            }

            dropdown.AddOptions(_optionData);
            dropdown.RefreshShownValue();
        }

        /// <summary>
        /// Waits until CharacterManager exists and returns an item graphics object. The flag is
        /// cleared before validating, so a failure inside validation is not retried every frame.
        /// </summary>
        private void CheckPendingValidateSelectedItem()
        {
            if (_bValidateSelectedItemPending == true)
            {
                if (CharacterManager._instance != null && CharacterManager._instance.GetItemGraphicsGO() != null)
                {
                    _bValidateSelectedItemPending = false;

                    ValidateValidateSelectedItem();
                }
            }
        }

        /// <summary>
        /// Acts only when the selected item has a valid fallback icon reference but no IconPrefab.
        /// CheckForValidIconId is always called first and supplies iconRelativePath; its update
        /// argument is true only when both the non-player-only and update-definitions toggles are
        /// on.
        /// </summary>
        private void ValidateValidateSelectedItem()
        {
            if (_selectedGameItemDefinition != null)
            {
                string iconRelativePath;

                GameItemIconSpec.EIconReferenceType referenceType = _selectedGameItemDefinition.CheckForValidIconId(_bNonPlayerItemsOnly == true && _bUpdateNonPlayerItemDefinitions == true, out iconRelativePath);

                if (_selectedGameItemDefinition.IconSpec.FallbackIconReference.IsReferenceValid == true)
                {
                    if (_selectedGameItemDefinition.IconSpec.IconPrefab == null)
                    {
                        // Searches CharacterManager's children, inactive ones included.
                        CustomBehaviourITem customItem = CharacterManager._instance.GetComponentInChildren<CustomBehaviourITem>(true);

                        if (customItem != null)
                        {
                            try
                            { 
                                // Only whether this call throws matters: an exception skips the
                                // three steps below and is swallowed by the empty catch.
                                _ = customItem.CanApplyGameItemDefinition(_selectedGameItemDefinition, 0, 0);

                                // The update-definitions toggle is forced on around the forced
                                // fallback update and then switched off, so it ends off whatever
                                // it was before.
                                _inputPanel.SetBooleanValue(_toggleUpdateNonPlayerItemDefinitions, true, true);

                                UpdateGameItemDefinitionEditorFallbackIconReference(_selectedGameItemDefinition, iconRelativePath, true);

                                _inputPanel.SetBooleanValue(_toggleUpdateNonPlayerItemDefinitions, false, true);
                            }
                            catch
                            {

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lists variations for _selectedGameItemDefinition, which must not be null. The list
        /// starts with a null entry shown as "&lt;empty&gt;". Each spec whose non-zero hash equals
        /// the item Id is resolved by its override asset Id in _gameItemVariations; unresolved
        /// specs are skipped. The preselected entry is the last resolved spec not marked
        /// DevBuildOnly. Example: A (DevBuildOnly) then B gives [&lt;empty&gt;, A, B] with B
        /// selected; if only A matched, &lt;empty&gt; stays selected.
        /// </summary>
        private void RefreshVariationsDropdown()
        {
            var variations = new List<GameItemVariationDefinition>() { null };
            int selectedIndex = 0;

            foreach (var gameItemVariationDB in _gameItemVariationDatabase)
            {
                int index = 0;

                foreach (var variationSpec in gameItemVariationDB.GameItemVariationSpecs)
                {
                    if ((_selectedGameItemDefinition.Id == variationSpec.Identity.Hash) && (variationSpec.Identity.Hash != 0))
                    {
                        index = _gameItemVariations.FindIndex(n => n.Id == variationSpec.OverrideItemReference.Asset.Id);

                        if (index != -1)
                        {
                            var variation = _gameItemVariations[index];

                            if (variationSpec.DevBuildOnly == false)
                            {
                                selectedIndex = variations.Count;
                            }

                            variations.Add(variation);
                        }
                    }
                }
            }

            _gameItemVariationDropdown.ClearOptions();

            foreach (var v in variations)
            {
                _gameItemVariationDropdown.options.Add(new GameItemVariation(v?.NameIdentity.DeveloperEntry, v));
            }

            _gameItemVariationDropdown.RefreshShownValue();
            _gameItemVariationDropdown.value = selectedIndex;
        }

        /// <summary>
        /// Each lighting handler writes its value into _lightingConfig, reapplies the whole config
        /// to the camera object with SetLighting, then raises its Action; the indirect and shadow
        /// handlers below follow the same path.
        /// </summary>
        private void OnLightIntensityChanged_Inner(float intensity)
        {
            _lightingConfig.LightIntensity = intensity;
            _lightingConfig.SetLighting(_camera.gameObject);
            OnLightIntensityChanged?.Invoke(intensity);
        }

        private void OnIndirectIntensityChanged_Inner(float intensity)
        {
            _lightingConfig.IndirectLightIntensity = intensity;
            _lightingConfig.SetLighting(_camera.gameObject);
            OnIndirectLightIntensityChanged?.Invoke(intensity);
        }

        private void OnShadowStrengthChanged_Inner(float intensity)
        {
            _lightingConfig.shadowStrength = intensity;
            _lightingConfig.SetLighting(_camera.gameObject);
            OnShadowIntensityChanged?.Invoke(intensity);
        }

        /// <summary>
        /// Shadows are switched on the URP additional camera data, not in the lighting config.
        /// </summary>
        private void OnRenderShadowsChanged_Inner(bool on)
        {
            _camera.GetUniversalAdditionalCameraData().renderShadows = on;
            OnRenderShadowsChanged?.Invoke(on);
        }

        private void OnToggleUseBGTransparencyChanged_Inner(bool on)
        {
            _bUseBGTransparency = on;
        }
        
        private void OnRenderParticlesChanged_Inner(bool on)
        {
            OnRenderParticlesChanged?.Invoke(on);
        }

        /// <summary>
        /// Both filter toggles rebuild the short list at once, and with it the dropdown options.
        /// </summary>
        private void OnToggleNonPlayerItemsOnly_Inner(bool on)
        {
            _bNonPlayerItemsOnly = on;

            RefreshSearch();
        }

        private void OnToggleNonPlayerItemsNeedingUpdatingOnly_Inner(bool on)
        {
            _bNonPlayerItemNeedingUpdating = on;

            RefreshSearch();
        }

        /// <summary>
        /// Only stored; it takes effect at the next validation, not on the current item.
        /// </summary>
        private void OnToggleUpdateNonPlayerItemDefinitions_Inner(bool on)
        {
            _bUpdateNonPlayerItemDefinitions = on;
        }

        private void OnChangeBackgroundColour_Inner(Color color)
        {
            OnBackgroundColourChanged?.Invoke(color);
        }

        /// <summary>
        /// FOV goes straight to the camera and is not written into _lightingConfig.
        /// </summary>
        private void OnCameraFOVChanged_Inner(float fov)
        {
            _camera.fieldOfView = fov;
            OnCameraFOVChanged?.Invoke(fov);
        }

        /// <summary>
        /// Writes the HBAO direct lighting strength and then calls SetPipeline on the feature
        /// before notifying listeners.
        /// </summary>
        private void OnAOIntensityChanged_Inner(float intensity)
        {
            _hbao.settings.directLightingStrength = intensity;
            _hbao.SetPipeline();
            OnAOIntensityChanged?.Invoke(intensity);
        }

        /// <summary>
        /// The changed string is ignored: all three fields are parsed again so the event always
        /// carries a full vector. float.Parse uses the current culture and throws on an empty or
        /// non-numeric field, and then no event is raised.
        /// </summary>
        private void OnChangedPositionOffset_Inner(string str)
        {
            var x = float.Parse(_positionOffsetX.text);
            var y = float.Parse(_positionOffsetY.text);
            var z = float.Parse(_positionOffsetZ.text);
            OnPositionOffsetChanged?.Invoke(new Vector3(x, y, z));
        }

        private void OnResetItemUserData_Inner()
        {
            OnResetItemUserData?.Invoke();
        }

        private void OnResetAllItemsUserData_Inner()
        {
            OnResetAllItemsUserData?.Invoke();
        }

        private void OnUpdateAllItemDefinitions_Inner()
        {
            StartCoroutine(OnUpdateAllItemDefinitions());
        }

        /// <summary>
        /// Walks every dropdown option whose item has no IconPrefab and selects it by setting the
        /// dropdown value to the item's index in _shortListDefinitions, the same list the options
        /// were built from. Each assignment is bracketed by the Ninja.JumpToUnity and
        /// Ninja.JumpBack yields.
        /// </summary>
        private IEnumerator OnUpdateAllItemDefinitions()
        {
            foreach (var option in _gameItemDropdown.options)
            {
                var itemOption = option as GameItemDefinition.GameItemOption;

                if (itemOption != null && itemOption.Item != null && itemOption.Item.IconSpec.IconPrefab == null)
                {
                    yield return Ninja.JumpToUnity;

                    _gameItemDropdown.value = _shortListDefinitions.IndexOf(itemOption.Item);

                    yield return Ninja.JumpBack;
                }
            }
        }

        /// <summary>
        /// Pulls scene values in, then replays each one through its handler so camera, HBAO and
        /// listeners all get the reset values before OnReset. CameraFOV is not copied by
        /// ResetLightingVariables, so the FOV replayed is whatever _lightingConfig already holds.
        /// </summary>
        private void OnResetLightingChanged()
        {
            ResetLightingVariables();

            OnLightIntensityChanged_Inner(_lightingConfig.LightIntensity);
            OnIndirectIntensityChanged_Inner(_lightingConfig.IndirectLightIntensity);
            OnCameraFOVChanged_Inner(_lightingConfig.CameraFOV);
            OnAOIntensityChanged_Inner(_lightingConfig.AmbientOcclusionDirectLightingStrength);
            OnShadowStrengthChanged_Inner(_lightingConfig.shadowStrength);
            OnRenderShadowsChanged_Inner(_camera.GetUniversalAdditionalCameraData().renderShadows);

            OnReset?.Invoke();
        }

        private void OnExport_Inner()
        {
            OnExportPressed?.Invoke();
        }

        private void OnExportAll_Inner()
        {
            OnExportAllPressed?.Invoke();
        }

        private void OnPan_Inner(Vector2 value)
        {
            OnCameraPan?.Invoke(value);
        }

        private void OnRotateCamera_Inner(Vector2 value)
        {
            OnCameraRotate?.Invoke(value);
        }

        private void OnRotateObject_Inner(float value)
        {
            OnObjectRotate?.Invoke(value);
        }

        private void OnZoomCamera_Inner(float value)
        {
            OnCameraZoom?.Invoke(value);
        }

        /// <summary>
        /// Each colour button tints the main preview and forwards the colour. Black is 15/255
        /// (about 0.059) grey with alpha 0; white (217/255, about 0.85) and green are fully opaque.
        /// </summary>
        private void OnColorChangedBlack()
        {
            var color = new Color(15f / 255f, 15f / 255f, 15f / 255f, 0f);

            _rawImageMain.color = color;

            OnChangeBackgroundColour_Inner(color);
        }

        private void OnColorChangedWhite()
        {
            var color = new Color(217f / 255f, 217f / 255f, 217f / 255f, 255f / 255f);

            _rawImageMain.color = color;

            OnChangeBackgroundColour_Inner(color);
        }

        private void OnColorChangedGreen()
        {
            var color = new Color(0f / 255f, 255f / 255f, 0f / 255f, 255f / 255f);

            _rawImageMain.color = color;

            OnChangeBackgroundColour_Inner(color);
        }

        private void OnTabButtonIconClicked()
        {
            SetTabPanelType(TabPanelType.Icon);
        }

        private void OnTabButtonOptionsClicked()
        {
            SetTabPanelType(TabPanelType.Options);
        }

        /// <summary>
        /// Starts a single-item export; the coroutine destroys this GameObject when done, whether
        /// the export succeeded or failed.
        /// </summary>
        public void Export(string filePath, RenderTexture renderTexture)
        {
            StartCoroutine(ExportProcess(filePath, renderTexture));
        }

        /// <summary>
        /// Waits for the end of the frame, renders the camera, reads renderTexture back into a
        /// same-size Texture2D, then scales and transforms it through IconExporterCommon and
        /// encodes PNG bytes. The PNG goes uncompressed into an in-memory ZIP as "1.bscp" with a
        /// MessagePack "metadata" entry, and the ZIP bytes are written to filePath. A failure is
        /// logged, and the cleanup after the catch runs either way.
        /// </summary>
        private IEnumerator ExportProcess(string filePath, RenderTexture renderTexture)
        {
            yield return new WaitForEndOfFrame();

            // Saved here and restored after the try, because ReadPixels reads from whatever
            // RenderTexture.active is.
            RenderTexture currentRenderTexture = RenderTexture.active;

            try
            {
                // Release frees the texture's GPU resources; Unity recreates them when the texture
                // is next used.
                renderTexture.Release();
                RenderTexture.active = renderTexture;

                _rawImage256.texture = renderTexture;
                _rawImage180.texture = renderTexture;

                _camera.Render();

                var source = new Texture2D(renderTexture.width, renderTexture.height);
                // ReadPixels copies the active target into the texture's CPU memory, and Apply
                // uploads that data to the GPU copy.
                source.ReadPixels(new Rect(0, 0, renderTexture.width, renderTexture.height), 0, 0);
                source.Apply();

                var preTexture = IconExporterCommon.CreateScaledTexture(source, renderTexture.width, renderTexture.height);

                preTexture = IconExporterCommon.TransformTexture(preTexture);
                byte[] pngBytes = IconExporterCommon.CreatePNGBytes(preTexture);

                using var memoryStream = new MemoryStream();
                // leaveOpen keeps memoryStream usable after the archive closes; the explicit
                // Dispose before ToArray writes the ZIP's central directory, which the bytes need
                // to form a complete archive.
                using var zipFile = new System.IO.Compression.ZipArchive(memoryStream, System.IO.Compression.ZipArchiveMode.Create, leaveOpen: true);

                var cmpEntry = zipFile.CreateEntry("1.bscp", System.IO.Compression.CompressionLevel.NoCompression);

                using (var cmpStream = cmpEntry.Open())
                {
                    cmpStream.Write(pngBytes, 0, pngBytes.Length);
                }

                // Add a metadata file. provide info on when the PNG was exported, the version of the exporter and GUID of the game item
                var metadata = new IconExporterCommon.Metadata
                {
                    timestamp = DateTime.UtcNow.ToFileTimeUtc(),
                    exporterVersion = "1.0.0",
                    GUID = _selectedGameItemDefinition.NameIdentity.Hash.ToString("X8", System.Globalization.NumberFormatInfo.InvariantInfo)
                };
                // GUID is NameIdentity.Hash as eight uppercase hex digits in the invariant
                // culture, e.g. 255 becomes "000000FF"; timestamp is a Windows file time in
                // 100-nanosecond units.
                var metadataBytes = MessagePackSerializer.Serialize(metadata);
                var metadataEntry = zipFile.CreateEntry("metadata", System.IO.Compression.CompressionLevel.Optimal);
                using (var metadataEntryStream = metadataEntry.Open())
                {
                    metadataEntryStream.Write(metadataBytes, 0, metadataBytes.Length);
                }

                zipFile.Dispose();

                File.WriteAllBytes(filePath, memoryStream.ToArray());
            }
            catch (Exception e)
            {
                BELLENODebug.Error("Icon Export Failed! Exception: " + e, null, false);
            }

            // Runs after success or a logged failure: the render texture is destroyed, the
            // previous target restored, the small previews cleared and the whole exporter
            // GameObject destroyed, so another export needs a new instance.
            Destroy(renderTexture);
            RenderTexture.active = currentRenderTexture;
            _rawImage256.texture = null;
            _rawImage180.texture = null;

            Destroy(gameObject);
        }

        /// <summary>
        /// Both labels become "Stop" before the coroutine starts, because ExportAllProcess only
        /// loops while the export-all label reads "Stop".
        /// </summary>
        public void ExportAll(string folderPath, RenderTexture renderTexture)
        {
            _exportAllButtonText.text = "Stop";
            _resetAllUserDataButtonText.text = "Stop";
            StartCoroutine(ExportAllProcess(folderPath, renderTexture));
        }

        /// <summary>
        /// Exports each short-listed item in dropdown order to its own file. Each pass selects the
        /// item through the dropdown, waits for the end of the frame, renders, reads back, scales
        /// to 256 by 256, transforms and encodes PNG, and writes the same two-entry ZIP as Export.
        /// The blocker panel stays up for the whole run.
        /// </summary>
        private IEnumerator ExportAllProcess(string folderPath, RenderTexture renderTexture)
        {
            _exportingBlockerPanel.SetActive(true);

            const int downsizeTextureSize = 256;
            int counter = 0;
            int index = 0;

            RenderTexture currentRenderTexture = RenderTexture.active;

            // Ends when every short-listed item is done or the label no longer reads "Stop"; the
            // count is read again on each pass.
            while (counter < _shortListDefinitions.Count && _exportAllButtonText.text.Equals("Stop") == true)
            {
                ++counter;

                // counter is raised first, so index is counter - 1 and the dropdown is moved to
                // that item. With 3 items the counter text shows 0 / 3, 1 / 3 and 2 / 3.
                index = _gameItemDropdown.value = counter - 1;

                var itemDefinition = _shortListDefinitions[index];

                _exportingCounterText.text = $"{index} / {_shortListDefinitions.Count}";
                _exportingNameText.text = itemDefinition.name;

                yield return new WaitForEndOfFrame();

                renderTexture.Release();
                RenderTexture.active = renderTexture;

                _camera.Render();

                // source matches the render size in RGBA32 without mipmaps; preTexture is the
                // fixed 256 by 256 output that Graphics.ConvertTexture scales source into.
                var source = new Texture2D(renderTexture.width, renderTexture.height, TextureFormat.RGBA32, false);
                var preTexture = new Texture2D(downsizeTextureSize, downsizeTextureSize, TextureFormat.RGBA32, false);

                source.ReadPixels(new Rect(0, 0, renderTexture.width, renderTexture.height), 0, 0);
                source.Apply();

                Graphics.ConvertTexture(source, preTexture);

                IconExporterCommon.TransformTexture(preTexture);

                var pngBytes = preTexture.EncodeToPNG();

                // Both textures are destroyed in every pass once the PNG bytes exist, so textures
                // do not pile up over a long run.
                Destroy(source);
                Destroy(preTexture);

                // We need to create a ZIP first
                using var memoryStream = new MemoryStream();
                using var zipFile = new System.IO.Compression.ZipArchive(memoryStream, System.IO.Compression.ZipArchiveMode.Create, leaveOpen: true);

                var cmpEntry = zipFile.CreateEntry("1.bscp", System.IO.Compression.CompressionLevel.NoCompression);

                using (var cmpStream = cmpEntry.Open())
                {
                    cmpStream.Write(pngBytes, 0, pngBytes.Length);
                }

                // Add a metadata file. provide info on when the PNG was exported, the version of the exporter and GUID of the game item
                var metadata = new IconExporterCommon.Metadata
                {
                    timestamp = DateTime.UtcNow.ToFileTimeUtc(),
                    exporterVersion = "1.0.0",
                    GUID = itemDefinition.NameIdentity.Hash.ToString("X8", System.Globalization.NumberFormatInfo.InvariantInfo)
                };
                var metadataBytes = MessagePackSerializer.Serialize(metadata);
                var metadataEntry = zipFile.CreateEntry("metadata", System.IO.Compression.CompressionLevel.Optimal);
                using (var metadataEntryStream = metadataEntry.Open())
                {
                    metadataEntryStream.Write(metadataBytes, 0, metadataBytes.Length);
                }

                zipFile.Dispose();


                // Path.Combine with one argument returns folderPath unchanged and the name is
                // concatenated directly, so folderPath must already end with a directory
                // separator.
                string filePath = Path.Combine(folderPath);
                string objectName = itemDefinition.NameIdentity.DeveloperEntry;

                // Builds the file name from DeveloperEntry: each character of the name without
                // extension that is invalid in file names on this platform becomes '$', and the
                // extension is appended as is. GetFileNameWithoutExtension also drops everything
                // up to the last directory separator, e.g. "Pets/Cat.Red" becomes "Cat.Red".
                char[] invalidFilenameCharacters = Path.GetInvalidFileNameChars();

                StringBuilder validFilename = new StringBuilder(objectName.Length);

                foreach (char c in Path.GetFileNameWithoutExtension(objectName))
                {
                    if (Array.IndexOf(invalidFilenameCharacters, c) < 0)
                    {
                        validFilename.Append(c);
                    }
                    else
                    {
                        validFilename.Append('$');
                    }
                }

                validFilename.Append(Path.GetExtension(objectName));

                // WriteAllBytes replaces an existing file, so two items with the same cleaned name
                // leave only the later one.
                File.WriteAllBytes(filePath + validFilename, memoryStream.ToArray());

                _exportingCounterText.text = $"{index} / {_shortListDefinitions.Count}";

                yield return new WaitForEndOfFrame();
            }

            // Restored once after the loop ends, however it ended.
            RenderTexture.active = currentRenderTexture;

            _exportingBlockerPanel.SetActive(false);

            // A label still reading "Stop" means the run was not interrupted, so both labels are
            // restored and the exporter is destroyed; if the label was changed elsewhere, this
            // object stays.
            if (_exportAllButtonText.text.Equals("Stop") == true)
            {
                _exportAllButtonText.text = "Export All PNGS";
                _resetAllUserDataButtonText.text = "Reset All User Data (added by players)";

                Destroy(gameObject);
            }
        }

        private string GetIconFilename(string objectName)
        {
            return objectName;
        }
        
        /// <summary>
        /// Makes every pixel within 0.025 RGBA distance of _rawImage256's colour fully transparent.
        /// Example: key (1,1,1,1) and pixel (0.99,0.99,0.99,1) are about 0.017 apart, so that
        /// pixel's alpha becomes 0.
        /// </summary>
        private void ProcessTextureTransparency(Texture2D virtualIcon)
        {
            var pix = virtualIcon.GetPixels();

            for (var i = 0; i < pix.Length; i++)
            {
                if (pix[i] == _rawImage256.color || Vector4.Distance(pix[i], _rawImage256.color) < 0.025f)
                {
                    pix[i].a = 0.0f;
                }
            }

            virtualIcon.SetPixels(pix);
            virtualIcon.Apply();
        }

        /// <summary>
        /// Writes iconRelAssetPath into the fallback icon reference through IconExporterCommon,
        /// with the lambda applying the new reference. It is skipped for a null or empty path, and
        /// otherwise runs only when the current reference is invalid or bForceUpdate is set; the
        /// caller here passes true.
        /// </summary>
        private void UpdateGameItemDefinitionEditorFallbackIconReference(GameItemDefinition itemDefn, string iconRelAssetPath, bool bForceUpdate)
        {
            if (string.IsNullOrEmpty(iconRelAssetPath) == false && (itemDefn.IconSpec.FallbackIconReference.IsReferenceValid == false || bForceUpdate == true))
            {
                IconExporterCommon.UpdateAssetReferenceInstance<GameItemIconSpec.AssetReference>(
                    iconRelAssetPath,
                    itemDefn,
                    itemDefn.IconSpec.FallbackIconReference,
                    (GameItemIconSpec.AssetReference ar) => itemDefn.IconSpec.SetFallbackIconReference(ar)
                );
            }
        }
    }

    /// <summary>
    /// Dropdown option that keeps the variation it stands for, so a selected index maps back to a
    /// definition; the base gets null text and image, and a null text becomes "&lt;empty&gt;".
    /// </summary>
    public class GameItemVariation : TMP_Dropdown.OptionData
    {
        public GameItemVariation(string text, GameItemVariationDefinition selectedVariation) : base(null, null)
        {
            this.text = text ?? "<empty>";
            this.selected = selectedVariation;
        }

        public GameItemVariationDefinition selected;
    }
}
