/*
 * Colours the campus by one attribute at a time. Callers pick a mode with ShowVisualisationMode or
 * HideVisualisationMode, and OnLateUpdate fades the shared shader alpha out, swaps the displayed
 * mode and fades it back in. While a mode is shown, each processing pass writes the world texture
 * map and updates cursor icons. It then walks every game item, staff member and student, either
 * drawing their attribute into the map or marking them irrelevant through highlights.
 * UpdateGlobalShaderVariables then pushes alpha, map bounds and gradient textures to global shader
 * properties, loading each gradient once through Addressables and caching the handle by asset GUID
 * until Destroy releases it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BELLENO.Core;
using BELLENO.Core.Utils;
using Unity.Mathematics;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Profiling;
using UnityEngine.ResourceManagement.AsyncOperations;
using CalviZa;

namespace JALTETOR
{
    /// <summary>
    /// Runs as a game system with both an update and a late update, so a shown mode can be
    /// processed twice in one frame. Destroy must run to remove the hover listener and release
    /// every loaded gradient handle.
    /// </summary>
    public class EnvironmentAttributeVisualisation : MustCallDestroy, IGameSystemUpdate, IGameSystemLateUpdate
    {
        /// <summary>
        /// Shader property IDs passed to the Shader.SetGlobal calls in UpdateGlobalShaderVariables;
        /// each field's own comment says what that shader input controls.
        /// </summary>
        private readonly int _parameterVisualisationAlphaID; // Alpha for any visualisation(shows as visible or invisible)
        private readonly int _parameterDataTexID; // Converted data(used to find colours for gradientTex)
        private readonly int _parameterGradientTexID; // Visualised colours based on dataTex
        private readonly int _parameterMapPositionID; // Used to change where we are viewing the map from
        private readonly int _parameterMapParamsID; // Used to change where the map textures start and stop lookup
        private readonly int _parameterObjectVisGradientTexID; // Visualised colours for an object
        private readonly int _parameterObjectVisGradientBaseColor; // Fades between the texture and color map on an object
        private readonly int _parameterObjectVisGradientRange; // Fades between the texture and color map on an object
        private readonly int _parameterCharacterVisGradientTexID; // Gradient texture for character visualisation
        private readonly int _parameterCharacterVisGradientBaseColor; // Base colour for character visualisation object color
        private readonly int _parameterCharacterVisGradientRange; // Fades between the texture and color map on an object
        /// <summary>
        /// Supplies the fade duration, the map offset and size, the per-mode settings array
        /// (indexed by mode minus one) and the config-chosen modes that count as character or
        /// object modes.
        /// </summary>
        private readonly EnvironmentAttributeConfig _config;
        private readonly EnvironmentSettingsConfig _environmentSettingsConfig;
        private readonly GameEvents _gameEvents;
        private readonly EnvironmentAttributeMaps _environmentAttributeMaps;
        private readonly CursorManager _cursorManager;
        private readonly CampusState _campusState;
        private readonly CharacterManager _characterManager;
        private readonly BuildLogic _buildLogic;

        /// <summary>
        /// Read by ProcessStaff and ProcessStudents to skip one group of characters.
        /// </summary>
        private CharacterFilterMode _characterFilterMode;
        private AttributeVisualisationMode _requestedVisualisationMode;      // As requested by player
        private AttributeVisualisationMode _lowPriorityVisualisationMode;    // As requested by e.g. the game being fast-forwarded to another period
        private AttributeVisualisationMode _currentVisualisationMode;        // As requested by player (overrides the low priority mode. i.e. ffwd won't make a new visualisation appear)
        /// <summary>
        /// Fade value kept in the range 0 to 1 by HandleVisualisationModeSelectionAndFading and
        /// sent to shaders as a global every late update.
        /// </summary>
        private float _visualisationAlpha = 0.0f;
        /// <summary>
        /// When true, ProcessAllThingsThisFrame still writes the map and icons but skips every item
        /// and character pass.
        /// </summary>
        private bool _muteVisualisations;
        private WorldTextureMap _worldTextureMap;
        private CustomSampler _onUpdateSampler = null;
        private CustomSampler _onWriteToNormalizedByteArraySampler = null;
        /// <summary>
        /// Handles are keyed by asset GUID, so a gradient shared by several modes is loaded once.
        /// An entry is removed when its handle turns invalid, which lets the next frame start a new
        /// load. Destroy releases them all.
        /// </summary>
        private Dictionary<string, AsyncOperationHandle<Texture2D>> _loadTextureAddressables = null;

        /// <summary>
        /// A value of -1 marks a reset, and WorkOutStartingIndexForNextBatch turns any -1 into 0 at
        /// the start of each processing pass. Only the game item index is set back to -1 in this
        /// class: by the reset check, by a completed fade-in, by a filter change or when no mode is
        /// shown.
        /// </summary>
        private int _gameItemStartIndex = -1;
        private int _studentStartIndex = -1;
        private int _staffStartIndex = -1;
        private int _visitorStartIndex = -1;
        private int _numGameItemsToProcessThisFrame = 0;
        private int _numStudentsToProcessThisFrame = 0;
        private int _numStaffToProcessThisFrame = 0;
        private int _numVisitorsToProcessThisFrame = 0;
        /// <summary>
        /// Returns the mode actually displayed, not _requestedVisualisationMode, so during a fade
        /// it still reports the old mode.
        /// </summary>
        public AttributeVisualisationMode RequestedVisualisationMode => _currentVisualisationMode;
        public CharacterFilterMode CharFilterMode => _characterFilterMode;

        /// <summary>
        /// Every value after None maps to VisualisationSettings at index value minus one in
        /// GetModeSettings; for example, CharacterHappiness (5) reads index 4.
        /// </summary>
        public enum AttributeVisualisationMode
        {
            None = 0,
            EnvironmentAttractiveness,
            EnvironmentTemperature,
            EnvironmentHygiene,
            AcademicStudentScores,
            CharacterHappiness,
            CharacterEnergy,
            CharacterFood,
            CharacterDrink,
            CharacterToiletComfort,
            CharacterHealth,
            CharacterSocial,
            MaintenanceItem,
            RoomPrestige,
            Upgrades,
            MaxAttributes
        }

        /// <summary>
        /// AllCharacters lets both ProcessStaff and ProcessStudents run; each other value blocks
        /// only the opposite group.
        /// </summary>
        public enum CharacterFilterMode
        {
            AllCharacters = 0,
            StaffOnly,
            StudentsOnly
        }

        /// <summary>
        /// Once the dictionary and the map are nulled here, no update or late update may run on
        /// this instance.
        /// </summary>
        public override void Destroy()
        {
            _gameEvents.RemoveListener<BuildEvents.Cursor.Hover>(OnCursorHover);
            _worldTextureMap.Destroy();
            _worldTextureMap = null;
            
            foreach (var pair in _loadTextureAddressables)
            {
                Addressables.Release(pair.Value);
            }

            _loadTextureAddressables.Clear();
            _loadTextureAddressables = null;
        }

        /// <summary>
        /// Early half of the frame: the reset check runs with early set, and a shown mode is
        /// processed here as well as in OnLateUpdate. No fading or shader work happens here.
        /// </summary>
        public void OnUpdate()
        {
            CheckVisualisationReset(true);
            if (_currentVisualisationMode != AttributeVisualisationMode.None)
                ProcessAllThingsThisFrame();
        }

        /// <summary>
        /// Copies the requested mode straight into the displayed one, skipping the fade and
        /// ignoring any low priority mode.
        /// </summary>
        public void RefreshCurrentVisualisationMode()
        {
            _currentVisualisationMode = _requestedVisualisationMode;
        }

        /// <summary>
        /// A non-None player request beats the low priority mode. A change first fades alpha down
        /// to 0, then swaps the mode, and the matching branch fades it back up. With FadeDuration
        /// 0.5 and a 0.1 s frame, each step is 0.2, so a swap from full alpha takes five frames out
        /// and five frames in.
        /// </summary>
        private void HandleVisualisationModeSelectionAndFading()
        {
            // Changing mode?
            AttributeVisualisationMode useMode = _lowPriorityVisualisationMode;

            if (_requestedVisualisationMode != AttributeVisualisationMode.None)
                useMode = _requestedVisualisationMode;

            if (useMode != _currentVisualisationMode)
            {
                if (_visualisationAlpha > 0.0f)
                {
                    _visualisationAlpha -= Time.deltaTime / _config.FadeDuration;
                    if (_visualisationAlpha <= 0.0f)
                    {
                        _visualisationAlpha = 0.0f;
                        _currentVisualisationMode = useMode;
                    }
                }
                else
                {
                    // Alpha already at 0, for example when nothing was shown, lets the swap happen
                    // on this frame without waiting.
                    _currentVisualisationMode = useMode;
                }
            }
            else
            {
                // Alpha keeps rising toward 1 even when both the wanted and the displayed mode are
                // None.
                if (_visualisationAlpha < 1.0f)
                {
                    _visualisationAlpha += Time.deltaTime / _config.FadeDuration;
                    if (_visualisationAlpha >= 1.0f)
                        _visualisationAlpha = 1.0f;
                }
                else if (_currentVisualisationMode != AttributeVisualisationMode.None)
                {
                    // Once fully faded in, the game item start index is reset on every late update
                    // while a mode is shown.
                    _gameItemStartIndex = -1;
                }
            }
        }

        /// <summary>
        /// Has to run after the mode swap in OnLateUpdate, so the gradient it binds belongs to the
        /// current _currentVisualisationMode.
        /// </summary>
        private void UpdateGlobalShaderVariables()
        {
            Shader.SetGlobalFloat(_parameterVisualisationAlphaID, _visualisationAlpha);

            // Editor only: pressing R saves the world map at the current mip level to a file, and
            // the map also gets its own late update.
            if (Application.isEditor)
            {
                if (Input.GetKeyDown(KeyCode.R))
                    _worldTextureMap.SaveWorldMapAtCurrentMipLevelToFile(_campusState);

                _worldTextureMap.OnLateUpdate(_campusState);
            }

            // Null when the mode is None; the early return below keeps it from being dereferenced.
            EnvironmentAttributeConfig.AttributeVisualisationSettings modeSettings = GetModeSettings(_currentVisualisationMode);

            // Both branches differ only in the third UpdateMaterials argument, which carries
            // whether the current mode covers characters.
            switch (DoesCurrentModeVisualizeCharacters())
            {
                case true:
                    _worldTextureMap.UpdateMaterials(LayerMask.GetMask("SelectedGame"), _environmentSettingsConfig, true, false);
                    break;
                default:
                    _worldTextureMap.UpdateMaterials(LayerMask.GetMask("SelectedGame"), _environmentSettingsConfig, false, false);
                    break;
            }


            // For objects, the texture position lookup works like this:
            // World space position of the gameItem/character = lookup into the GRADIENT TEX in the range given into the config here.
            // World space position -_config.MapOffset + (_config.MapSize/2) = lookup into _worldTextureMap's 3x textures and sample
            // The worldTextureMap is only used to drive the rendering,
            // specifically where the map "ends" (the sampling is very crude and makes 3d-like looking edges on the world boundary)

            // Tell the shader where we are on the 3d world map (i.e. where the bottom left corner is)
            Shader.SetGlobalVector(_parameterMapPositionID, new Vector4(_campusState.LatestBound.min.x, _campusState.LatestBound.min.y, 0.0f, 0.0f));

            // Tell the shader what range the texture data for the world corresponds to
            Shader.SetGlobalVector(_parameterMapParamsID, new Vector4(_config.MapOffset.x, _config.MapOffset.z, _config.MapSize.x, _config.MapSize.y));

            // Bail if no attribute is requested
            if (_currentVisualisationMode == AttributeVisualisationMode.None)
            {
                return;
            }

            // Starts a load only the first time a GUID is seen; the handle then stays in the
            // dictionary across frames and mode changes.
            if (!_loadTextureAddressables.ContainsKey(modeSettings.ObjectGradientTexture.AssetGUID))
            {
                _loadTextureAddressables[modeSettings.ObjectGradientTexture.AssetGUID] = BeginLoadGradientTexture(_currentVisualisationMode);
            }

            if (!_loadTextureAddressables.ContainsKey(_config.CharacterGradientTexture.AssetGUID))
            {
                _loadTextureAddressables[_config.CharacterGradientTexture.AssetGUID] = Addressables.LoadAssetAsync<Texture2D>(_config.CharacterGradientTexture);
            }

            // Globals are only set once the load is done, so whatever texture was bound before
            // stays in use while a new one loads. An invalid handle is dropped so that the next
            // call starts the load again.
            if (_loadTextureAddressables[modeSettings.ObjectGradientTexture.AssetGUID].IsValid())
            {
                if (_loadTextureAddressables[modeSettings.ObjectGradientTexture.AssetGUID].IsDone)
                {
                    Shader.SetGlobalTexture(_parameterObjectVisGradientTexID, _loadTextureAddressables[modeSettings.ObjectGradientTexture.AssetGUID].Result);
                    Shader.SetGlobalTexture(_parameterGradientTexID, _loadTextureAddressables[modeSettings.ObjectGradientTexture.AssetGUID].Result);
                }
            }
            else
            {
                _loadTextureAddressables.Remove(modeSettings.ObjectGradientTexture.AssetGUID);
            }

            // One character gradient is shared by all modes. The base colour and value range come
            // from the current mode's settings and are only sent once that texture has loaded.
            if (_loadTextureAddressables[_config.CharacterGradientTexture.AssetGUID].IsValid())
            {
                if (_loadTextureAddressables[_config.CharacterGradientTexture.AssetGUID].IsDone)
                {
                    Shader.SetGlobalTexture(_parameterCharacterVisGradientTexID, _loadTextureAddressables[_config.CharacterGradientTexture.AssetGUID].Result);
                    Shader.SetGlobalColor(_parameterCharacterVisGradientBaseColor, modeSettings.CharacterBaseColour);
                    Shader.SetGlobalVector(_parameterCharacterVisGradientRange, modeSettings.RealWorldValueRange);
                }
            }
            else
            {
                _loadTextureAddressables.Remove(_config.CharacterGradientTexture.AssetGUID);
            }
        }

        /// <summary>
        /// Order matters here: the reset check, then fading (which may change
        /// _currentVisualisationMode), then processing for that mode, then shader globals. With no
        /// mode shown, the map is cleared from its mip level instead of being written.
        /// </summary>
        public void OnLateUpdate()
        {
            CheckVisualisationReset(false);
            HandleVisualisationModeSelectionAndFading();

            if (_currentVisualisationMode != AttributeVisualisationMode.None)
            {
                _onUpdateSampler.Begin();
                ProcessAllThingsThisFrame();
                _onUpdateSampler.End();
            }
            else
            {
                _worldTextureMap.ClearWorldMapTextureFromMipLevel(_campusState);
                _gameItemStartIndex = -1;
            }

            UpdateGlobalShaderVariables();
        }

        /// <summary>
        /// Static, and it reaches the live system through the active world's game systems, so it
        /// only works while that instance and its config exist.
        /// </summary>
        public static void ResetVisualisationsShaderGlobals()
        {
            EnvironmentAttributeVisualisation instance = BELLENO.Core.World.Active.GameSystems.Get<EnvironmentAttributeVisualisation>();
            // Reads the Asset property of the config's reference rather than a handle cached in
            // _loadTextureAddressables.
            Shader.SetGlobalTexture(instance._parameterCharacterVisGradientTexID, instance._config.CharacterGradientTexture.Asset as Texture2D);
        }

        /// <summary>
        /// Only records the request; the visible change arrives through the fade in OnLateUpdate. A
        /// low priority mode is shown only while the player request is None.
        /// </summary>
        public void ShowVisualisationMode(AttributeVisualisationMode mode, bool isLowPriority = false)
        {
            if (isLowPriority)
                _lowPriorityVisualisationMode = mode;
            else
                _requestedVisualisationMode = mode;
        }

        /// <summary>
        /// Clears one of the two request slots; if the other still holds a mode, the fade moves to
        /// that mode instead of to None.
        /// </summary>
        public void HideVisualisationMode(bool hideLowPriorityMode = false)
        {
            if (hideLowPriorityMode)
                _lowPriorityVisualisationMode = AttributeVisualisationMode.None;
            else
                _requestedVisualisationMode = AttributeVisualisationMode.None;
        }

        /// <summary>
        /// Resets the game item start index once per frame: in OnUpdate when
        /// ResetObjectAttributesEarly is true, and in OnLateUpdate when it is false.
        /// </summary>
        private void CheckVisualisationReset(bool early)
        {
            if (_currentVisualisationMode != AttributeVisualisationMode.None && early == _config.ResetObjectAttributesEarly)
            {
                _gameItemStartIndex = -1;
            }
        }

        /// <summary>
        /// The flag gates the item and character passes, and the world map is told separately.
        /// </summary>
        public void SetMuteVisualisation(bool bMuteOn)
        {
            _muteVisualisations = bMuteOn;

            _worldTextureMap.SetMute(bMuteOn);
        }

        /// <summary>
        /// Also resets the game item start index; the new filter takes effect on the next
        /// ProcessStaff and ProcessStudents calls.
        /// </summary>
        public void SetCharacterFilterMode(CharacterFilterMode filterMode)
        {
            _gameItemStartIndex = -1;
            _characterFilterMode = filterMode;
        }

        /// <summary>
        /// Compares against modes assigned in the config rather than fixed enum values, so which
        /// modes count depends on the config. The hygiene mode is listed here and in
        /// DoesCurrentModeVisualizeGameItems, so it can make both true.
        /// </summary>
        public bool DoesCurrentModeVisualizeCharacters()
        {
            return _currentVisualisationMode == _config.CharacterAttractivenessMode ||
                _currentVisualisationMode == _config.CharacterHappinessMode ||
                _currentVisualisationMode == _config.CharacterEnergyMode ||
                _currentVisualisationMode == _config.CharacterFoodMode ||
                _currentVisualisationMode == _config.CharacterDrinkMode ||
                _currentVisualisationMode == _config.CharacterToiletComfortMode ||
                _currentVisualisationMode == _config.CharacterSocialMode ||
                _currentVisualisationMode == _config.CharacterHealthMode ||
                _currentVisualisationMode == _config.EnvironmentHygieneMode ||
                _currentVisualisationMode == _config.EnvironmentTemperatureMode ||
                _currentVisualisationMode == _config.AcademicStudentScoresMode;
        }

        /// <summary>
        /// Like the character test, this depends on the config's mode assignments; only modes equal
        /// to one of these five fields return true.
        /// </summary>
        public bool DoesCurrentModeVisualizeGameItems()
        {
            return _currentVisualisationMode == _config.EnvironmentAttractivenessMode ||
                _currentVisualisationMode == _config.EnvironmentHygieneMode ||
                _currentVisualisationMode == _config.ObjectRelevantRoomPrestigeMode ||
                _currentVisualisationMode == _config.ObjectRelevantMaintenanceMode ||
                _currentVisualisationMode == _config.ObjectUpgradesMode;
        }

        /// <summary>
        /// Returns null for None; otherwise indexes by mode minus one. For example, Upgrades (14)
        /// reads index 13, and a mode past the end of the array throws IndexOutOfRangeException.
        /// </summary>
        public EnvironmentAttributeConfig.AttributeVisualisationSettings GetModeSettings(AttributeVisualisationMode mode)
        {
            if (mode != AttributeVisualisationMode.None)
                return _config.VisualisationSettings[(int)mode - 1];

            return null;
        }

        /// <summary>
        /// Loads the same object gradient that GetModeSettings would return for this mode; the
        /// caller stores the returned handle.
        /// </summary>
        private AsyncOperationHandle<Texture2D> BeginLoadGradientTexture(AttributeVisualisationMode attributeVisualisationMode)
        {
            return Addressables.LoadAssetAsync<Texture2D>(_config.VisualisationSettings[(int)attributeVisualisationMode - 1].ObjectGradientTexture);
        }

        /// <summary>
        /// Adds a prestige icon only when the event carries a selection and the mode is
        /// RoomPrestige; otherwise nothing is added or cleared.
        /// </summary>
        private void OnCursorHover(BuildEvents.Cursor.Hover e)
        {
            UpdateRoomPrestigeStatusIcons(e.Selected != null && _currentVisualisationMode == AttributeVisualisationMode.RoomPrestige);
        }

        /// <summary>
        /// Picks one prestige icon for the hovered item, or else for the item held by a
        /// SelectCursor, and clears the indicator when neither exists. When called with false it
        /// returns before touching the indicator, so an icon added earlier stays.
        /// </summary>
        private void UpdateRoomPrestigeStatusIcons(bool showRoomPrestigeIcons)
        {
            if (!showRoomPrestigeIcons)
            {
                return;
            }

            GameItemInstance currentHoveredGameItem = _cursorManager.GetHoveredItem();

            if (currentHoveredGameItem)
            {
                float itemPrestige = _buildLogic.CalculatePrestige(currentHoveredGameItem);
                // Starts at Messy, and each later threshold that the prestige meets overwrites it,
                // so the result is the last of Ok, Neat, Tidy and Pristine reached. A value below
                // Ok keeps Messy.
                string iconPath = EnvironmentSettings.RoomPrestigeIconMessy;

                if (itemPrestige >= EnvironmentSettings.RoomPrestigeStatus_Ok)
                {
                    iconPath = EnvironmentSettings.RoomPrestigeIconOk;
                }

                if (itemPrestige >= EnvironmentSettings.RoomPrestigeStatus_Neat)
                {
                    iconPath = EnvironmentSettings.RoomPrestigeIconNeat;
                }

                if (itemPrestige >= EnvironmentSettings.RoomPrestigeStatus_Tidy)
                {
                    iconPath = EnvironmentSettings.RoomPrestigeIconTidy;
                }

                if (itemPrestige >= EnvironmentSettings.RoomPrestigeStatus_Pristine)
                {
                    iconPath = EnvironmentSettings.RoomPrestigeIconPristine;
                }

                _cursorManager.Instructions.AddIconIndicator(typeof(RoomPrestigeIconCursorInstructionsPanelIndicator), iconPath, null, 0, null);
                return;
            }

            // Exact type match: a subclass of SelectCursor does not qualify.
            if (_cursorManager.Current.GetType() == typeof(SelectCursor))
            {
                SelectCursor _selectCursor = _cursorManager.Current as SelectCursor;
                GameItemInstance currentSelectedGameItem = _selectCursor.selectedItem;

                if (currentSelectedGameItem)
                {
                    // Same threshold ladder as the hovered branch, applied to the selected item.
                    float itemPrestige = _buildLogic.CalculatePrestige(currentSelectedGameItem);
                    string iconPath = EnvironmentSettings.RoomPrestigeIconMessy;

                    if (itemPrestige >= EnvironmentSettings.RoomPrestigeStatus_Ok)
                    {
                        iconPath = EnvironmentSettings.RoomPrestigeIconOk;
                    }

                    if (itemPrestige >= EnvironmentSettings.RoomPrestigeStatus_Neat)
                    {
                        iconPath = EnvironmentSettings.RoomPrestigeIconNeat;
                    }

                    if (itemPrestige >= EnvironmentSettings.RoomPrestigeStatus_Tidy)
                    {
                        iconPath = EnvironmentSettings.RoomPrestigeIconTidy;
                    }

                    if (itemPrestige >= EnvironmentSettings.RoomPrestigeStatus_Pristine)
                    {
                        iconPath = EnvironmentSettings.RoomPrestigeIconPristine;
                    }

                    _cursorManager.Instructions.AddIconIndicator(typeof(RoomPrestigeIconCursorInstructionsPanelIndicator), iconPath, null, 0, null);
                    return;
                }
            }

            _cursorManager.Instructions.ClearIconIndicator(typeof(RoomPrestigeIconCursorInstructionsPanelIndicator));
        }

        /// <summary>
        /// Follows the same hover-then-selection order as the prestige icons, but an item only
        /// counts when its upgrades raise RoomPrestige above 0. A hovered item with no such upgrade
        /// does not end the search; the selected item is checked next.
        /// </summary>
        private void UpdateItemUpgradeStatusIcons(bool showRoomPrestigeIcons)
        {
            if (!showRoomPrestigeIcons)
            {
                return;
            }

            float totalUpgradePotentialCampus = 0.0f;
            GameItemInstance currentHoveredGameItem = _cursorManager.GetHoveredItem();

            if (currentHoveredGameItem)
            {
                totalUpgradePotentialCampus += currentHoveredGameItem.Attribute.UpgradesImpactAttribute(EnvironmentAttributeMap.Attribute.RoomPrestige);

                if (totalUpgradePotentialCampus > 0.0f)
                {
                    _cursorManager.Instructions.AddIconIndicator(typeof(UpgradeRelevantIconCursorInstructionsPanelIndicator), EnvironmentSettings.UpgradesIconRelevant, null, 0, null);
                    return;
                }
            }

            if (_cursorManager.Current.GetType() == typeof(SelectCursor))
            {
                SelectCursor _selectCursor = _cursorManager.Current as SelectCursor;
                GameItemInstance currentSelectedGameItem = _selectCursor.selectedItem;

                if (currentSelectedGameItem)
                {
                    if (currentSelectedGameItem.Attribute.UpgradesImpactAttribute(EnvironmentAttributeMap.Attribute.RoomPrestige) > 0.0f)
                    {
                        _cursorManager.Instructions.AddIconIndicator(typeof(UpgradeRelevantIconCursorInstructionsPanelIndicator), EnvironmentSettings.UpgradesIconRelevant, null, 0, null);
                        return;
                    }
                }
            }

            _cursorManager.Instructions.ClearIconIndicator(typeof(UpgradeRelevantIconCursorInstructionsPanelIndicator));
        }

        /// <summary>
        /// Called on every processing pass; the updater for the inactive mode gets false and
        /// returns without changes.
        /// </summary>
        private void UpdateInstanceParameters_Functions()
        {
            bool showRoomPrestigeIcons = _currentVisualisationMode == AttributeVisualisationMode.RoomPrestige;
            UpdateRoomPrestigeStatusIcons(showRoomPrestigeIcons);

            bool showUpgradeIcons = _currentVisualisationMode == AttributeVisualisationMode.Upgrades;
            UpdateItemUpgradeStatusIcons(showUpgradeIcons);
        }

        /// <summary>
        /// Turns a -1 reset marker into 0 for each batch index; indices already at 0 or above are
        /// left as they are.
        /// </summary>
        private void WorkOutStartingIndexForNextBatch()
        {
            if (_gameItemStartIndex == -1)
                _gameItemStartIndex = 0;

            if (_studentStartIndex == -1)
                _studentStartIndex = 0;

            if (_staffStartIndex == -1)
                _staffStartIndex = 0;

            if (_visitorStartIndex == -1)
                _visitorStartIndex = 0;
        }

        /// <summary>
        /// Runs only while a mode is shown, so settings below is never null. It writes the world
        /// map bytes, refreshes cursor icons and batch indices, then runs every item and character
        /// pass unless muted.
        /// </summary>
        private void ProcessAllThingsThisFrame()
        {
            // The sampler is created on first use and kept for later frames.
            if (_onWriteToNormalizedByteArraySampler == null)
            {
                _onWriteToNormalizedByteArraySampler = CustomSampler.Create("_worldTextureMap.OnWriteToNormalizedByteArray", true);
            }

            _onWriteToNormalizedByteArraySampler.Begin();
            _worldTextureMap.OnWriteToNormalizedByteArray(_campusState);
            _onWriteToNormalizedByteArraySampler.End();

            UpdateInstanceParameters_Functions();
            WorkOutStartingIndexForNextBatch();

            EnvironmentAttributeConfig.AttributeVisualisationSettings settings = GetModeSettings(_currentVisualisationMode);
            if (!_muteVisualisations)
            {
                // All three game item passes run in every mode, each with its own attribute.
                // ProcessGameItems skips all of them when the mode's GameItemSource is Nothing.
                ProcessGameItems(ProcessGameItem_EnvironmentAttribute, settings, settings.EnvironmentAttribute);
                ProcessGameItems(ProcessGameItem_Modifier<CharacterModifier_MaintenanceItem>, settings, EnvironmentAttributeMap.Attribute.MaintenanceItem);
                ProcessGameItems(ProcessGameItem_Upgrades, settings, EnvironmentAttributeMap.Attribute.Upgrades);

                // Show characters even if this is a characters only mode (e.g. show irrelevant students in AttractedToSubject mode!)
                ProcessStudents(ProcessStudent_AssessmentScore, settings, settings.AssessmentScoreAttribute);
                // Each staff and student pass runs in every mode and decides relevance from the
                // settings. With IrrelevantCharacters off, no highlight changes, although awake
                // students with marks are still drawn into the map.
                ProcessStaff(ProcessStaff_EnvironmentHygiene, settings, settings.StaffHygieneAttribute);
                ProcessStudents(ProcessStudent_EnvironmentHygiene, settings, settings.StudentHygieneAttribute);
                ProcessStaff(ProcessStaff_Temperature, settings, settings.StaffTemperatureAttribute);
                ProcessStudents(ProcessStudent_Temperature, settings, settings.StudentTemperatureAttribute);
                ProcessStaff(ProcessStaff_Maintenance, settings, settings.StaffMaintenanceAttribute);
            }
        }

        /// <summary>
        /// Calls func for every value in the current campus's GameContents, unless the mode's
        /// GameItemSource is Nothing.
        /// </summary>
        private void ProcessGameItems(System.Action<GameItemInstance, EnvironmentAttributeConfig.AttributeVisualisationSettings, EnvironmentAttributeMap.Attribute> func, EnvironmentAttributeConfig.AttributeVisualisationSettings settings, EnvironmentAttributeMap.Attribute attribute)
        {
            if (settings.GameItemSource != GameItemSource.Nothing)
            {
                var gameContents = _campusState.CurrentCampus.Value.GameContents;

                foreach (var gameItem in gameContents)
                {
                    func(gameItem.Value, settings, attribute);
                }
            }
        }

        /// <summary>
        /// Skipped when the filter is StudentsOnly; iterates a read-only view of the current
        /// period's staff.
        /// </summary>
        private void ProcessStaff(System.Action<StaffInstance, EnvironmentAttributeConfig.AttributeVisualisationSettings, EAttribute?> func, EnvironmentAttributeConfig.AttributeVisualisationSettings settings, EAttribute? attribute)
        {
            if (_characterFilterMode != CharacterFilterMode.StudentsOnly)
            {
                foreach (StaffInstance staff in _campusState.CurrentPeriod.Value.Staff.AsReadOnly())
                {
                    func(staff, settings, attribute);
                }
            }
        }

        /// <summary>
        /// Skipped when the filter is StaffOnly; iterates a read-only view of the current period's
        /// students.
        /// </summary>
        private void ProcessStudents(System.Action<StudentInstance, EnvironmentAttributeConfig.AttributeVisualisationSettings, EAttribute?> func,
            EnvironmentAttributeConfig.AttributeVisualisationSettings settings, EAttribute? attribute)
        {
            if (_characterFilterMode != CharacterFilterMode.StaffOnly)
            {
                foreach (StudentInstance students in _campusState.CurrentPeriod.Value.Students.AsReadOnly())
                {
                    func(students, settings, attribute);
                }
            }
        }

        private void ProcessVisitors(System.Action<VisitorInstance, EnvironmentAttributeConfig.AttributeVisualisationSettings, EAttribute?> func, EnvironmentAttributeConfig.AttributeVisualisationSettings settings, EAttribute? attribute)
        {
        }

        /// <summary>
        /// An item is relevant when its watcher type is in RelevantObjects, or when it advertises
        /// and Advertising is listed. Relevant items draw their attribute textures into the world
        /// map.
        /// </summary>
        private void ProcessGameItem_EnvironmentAttribute(GameItemInstance gameItem, EnvironmentAttributeConfig.AttributeVisualisationSettings settings, EnvironmentAttributeMap.Attribute attribute)
        {
            var isRelevant = settings.RelevantObjects.Contains(gameItem.EnvironmentAttributeWatcher.Type) ||
                (gameItem.IsAdvertising && settings.RelevantObjects.Contains(GameItemEnvironmentAttributeWatcher.EType.Advertising));

            if (!isRelevant)
                ProcessGameItem_SetToIrrelevant(gameItem, settings, attribute);

            else
            {
                _worldTextureMap.DrawTexturesToLerpBetween(gameItem.Attribute.ScriptableObject as EnvironmentAttributeMap, _campusState.CurrentPeriod.Value, attribute);
            }
        }

        /// <summary>
        /// Relevant means the item carries at least one modifier assignable to T. Relevant items
        /// draw nothing here; only irrelevant ones reach ProcessGameItem_SetToIrrelevant.
        /// </summary>
        private void ProcessGameItem_Modifier<T>(GameItemInstance gameItem, EnvironmentAttributeConfig.AttributeVisualisationSettings settings, EnvironmentAttributeMap.Attribute attribute) where T : CharacterModifier
        {
            var isRelevant = gameItem.CharacterModifiers.OfType<T>().FirstOrDefault() != null;

            if (!isRelevant)
                ProcessGameItem_SetToIrrelevant(gameItem, settings, attribute);
        }

        private void ProcessGameItem_RoomPrestige(GameItemInstance gameItem, EnvironmentAttributeConfig.AttributeVisualisationSettings settings, EnvironmentAttributeMap.Attribute attribute)
        {
            if (!gameItem.IsPlaceable || gameItem.IsClass)
            {
                ProcessGameItem_SetToIrrelevant(gameItem, settings, attribute);
                return;
            }

            TileBasedGameItem tileBasedItem = gameItem is TileBasedGameItem _tileBasedItem ? _tileBasedItem : null;
            bool prestigeAffect = false;

            if (tileBasedItem != null)
            {
                foreach (int2 pos in _buildLogic.CalculatePositionsInPrestigeRange(_campusState.CurrentCampus.Value, tileBasedItem))
                {
                    if (Field.GetTileData(_campusState.CurrentCampus.Value, pos, XYFieldMap.ValueType.Prestige) > 0)
                    {
                        prestigeAffect = true;
                        break;
                    }
                }
            }

            if (!prestigeAffect)
                ProcessGameItem_SetToIrrelevant(gameItem, settings, attribute);
        }

        private void ProcessGameItem_Maintenance(GameItemInstance gameItem, EnvironmentAttributeConfig.AttributeVisualisationSettings settings, EnvironmentAttributeMap.Attribute attribute)
        {
            var isRelevant = gameItem.Attribute.CanBeMaintained;

            if (!isRelevant)
                ProcessGameItem_SetToIrrelevant(gameItem, settings, EnvironmentAttributeMap.Attribute.MaintenanceItem);

            else
            {
                _worldTextureMap.DrawTexturesToLerpBetween(gameItem.Attribute.ScriptableObject as EnvironmentAttributeMap, _campusState.CurrentPeriod.Value, EnvironmentAttributeMap.Attribute.MaintenanceItem);
            }
        }

        /// <summary>
        /// Uses RoomPrestige for both outcomes whatever attribute is passed in. An item whose
        /// upgrades impact prestige by more than 0 is drawn, and every other item goes to the
        /// irrelevant path.
        /// </summary>
        private void ProcessGameItem_Upgrades(GameItemInstance gameItem, EnvironmentAttributeConfig.AttributeVisualisationSettings settings, EnvironmentAttributeMap.Attribute attribute)
        {
            if (gameItem.Attribute.UpgradesImpactAttribute(EnvironmentAttributeMap.Attribute.RoomPrestige) > 0)
            {
                _worldTextureMap.DrawTexturesToLerpBetween(gameItem.Attribute.ScriptableObject as EnvironmentAttributeMap, _campusState.CurrentPeriod.Value, EnvironmentAttributeMap.Attribute.RoomPrestige);
            }
            else
            {
                ProcessGameItem_SetToIrrelevant(gameItem, settings, EnvironmentAttributeMap.Attribute.RoomPrestige);
            }
        }

        /// <summary>
        /// Irrelevant items are still drawn, but only when the mode's IrrelevantObjects is set and
        /// the item has no highlight, so a highlighted item never draws through this path.
        /// </summary>
        private void ProcessGameItem_SetToIrrelevant(GameItemInstance gameItem, EnvironmentAttributeConfig.AttributeVisualisationSettings settings, EnvironmentAttributeMap.Attribute attribute)
        {
            if (settings.IrrelevantObjects && gameItem.CurrentHighlight == EHighlightState.None)
            {
                _worldTextureMap.DrawTexturesToLerpBetween(gameItem.Attribute.ScriptableObject as EnvironmentAttributeMap, _campusState.CurrentPeriod.Value, attribute);
            }
        }

        private void ProcessCharacter_Attribute(CharacterInstance character, EnvironmentAttributeConfig.AttributeVisualisationSettings settings, EAttribute? attribute)
        {
            bool isRelevant = false;
            List<CharacterModifier> relevantModifiers = CharacterModifiers.GetModifiersThatContainAttribute(character.Modifiers, attribute.Value);
            if (relevantModifiers.Count > 0)
                isRelevant = true;

            if (!isRelevant)
                ProcessCharacter_SetToIrrelevant(character, settings, attribute);
        }

        /// <summary>
        /// Acts only with IrrelevantCharacters set and no current highlight, so once a character is
        /// highlighted, later calls skip it for as long as that highlight lasts. For
        /// AttractiveToSubject, a character with a MoveTo among its current behaviours gets Hover;
        /// everyone else ends up Irrelevant.
        /// </summary>
        private void ProcessCharacter_SetToIrrelevant(CharacterInstance character, EnvironmentAttributeConfig.AttributeVisualisationSettings settings, EAttribute? attribute)
        {
            if (settings.IrrelevantCharacters && character.CurrentHighlight == EHighlightState.None)
            {
                if (attribute == EAttribute.AttractiveToSubject)
                {
                    foreach(var behaviour in character.CurrentBehaviourStack.Current)
                    {
                        if(behaviour is CharacterBehaviour_MoveTo)
                        {
                            character.SetHighlight(EHighlightState.Hover);
                            break;
                        }
                    }
                }

                // Re-checked because the AttractiveToSubject branch may already have set Hover.
                if(character.CurrentHighlight == EHighlightState.None)
                    character.SetHighlight(EHighlightState.Irrelevant);
            }
        }

        /// <summary>
        /// An awake student's relevance comes from the last assessment that holds a mark for them,
        /// since the flag is overwritten for each one; a mark above -1 counts. The mark, as a
        /// fraction of the campus MaxMark, is drawn at the student's position only when the student
        /// is also enrolled in that assessment.
        /// </summary>
        private void ProcessStudent_AssessmentScore(StudentInstance student, EnvironmentAttributeConfig.AttributeVisualisationSettings settings, EAttribute? attribute)
        {
            bool isRelevant = false;

            if (!student.Asleep)
            { 
                List<AssessmentsState.Event> assessments = _campusState.CurrentCampus.Value.Assessments.Current;
                foreach (AssessmentsState.Event assessment in assessments)
                {
                    if (assessment.Marks.ContainsKey(student.ID))
                    { 
                        isRelevant = assessment.Marks[student.ID] > -1;

                        if(assessment.Enrollments.Select(x => x.StudentId).Contains(student.ID))
                        {
                            if(isRelevant)
                            {
                                _worldTextureMap.DrawTextureToWorld(assessment.Marks[student.ID] / _campusState.CurrentCampus.Value.Playable.MaxMark, student.transform.position);
                            }
                        }
                    }

                }

                // Selected or hovered students keep their highlight. A relevant student is set
                // back to no highlight with a colour map lerp of 0.
                if (settings.IrrelevantCharacters && student.CurrentHighlight == EHighlightState.None && !(student.Selected || student.Hovered))
                {
                    if (!isRelevant)
                        student.SetHighlight(EHighlightState.Irrelevant);
                    else
                    {
                        student.SetHighlight(EHighlightState.None);
                        student.SetColorMapLerp(0);
                    }
                }
            }
            else
            {
                // Asleep students are never relevant, and this branch does not check Selected or
                // Hovered.
                if (settings.IrrelevantCharacters && student.CurrentHighlight == EHighlightState.None)
                {
                    student.SetHighlight(EHighlightState.Irrelevant);
                }
            }
        }

        /// <summary>
        /// Staff count as relevant when any of the mode's RelevantJobs checks passes. The rest are
        /// passed on with MaintainEquipment, which skips the AttractiveToSubject branch and marks
        /// them Irrelevant.
        /// </summary>
        private void ProcessStaff_EnvironmentHygiene(StaffInstance staff, EnvironmentAttributeConfig.AttributeVisualisationSettings settings, EAttribute? attribute)
        {
            bool isRelevant = settings.RelevantJobs.Any(cleanerJob => cleanerJob.Check(staff, _campusState));

            if (!isRelevant)
                ProcessCharacter_SetToIrrelevant(staff, settings, EAttribute.MaintainEquipment);
        }

        /// <summary>
        /// Students are always sent down the irrelevant path here, so with IrrelevantCharacters
        /// set, each unhighlighted student is marked Irrelevant.
        /// </summary>
        private void ProcessStudent_EnvironmentHygiene(StudentInstance student, EnvironmentAttributeConfig.AttributeVisualisationSettings settings, EAttribute? attribute)
        {
            ProcessCharacter_SetToIrrelevant(student, settings, attribute);
        }

        /// <summary>
        /// Same job test as the hygiene pass; unmatched staff are passed on with AdjustWeather and
        /// end up Irrelevant.
        /// </summary>
        private void ProcessStaff_Temperature(StaffInstance staff, EnvironmentAttributeConfig.AttributeVisualisationSettings settings, EAttribute? attribute)
        {
            bool isRelevant = settings.RelevantJobs.Any(temperatureJob => temperatureJob.Check(staff, _campusState));

            if (!isRelevant)
                ProcessCharacter_SetToIrrelevant(staff, settings, EAttribute.AdjustWeather);
        }

        /// <summary>
        /// As with hygiene, every student takes the irrelevant path in this pass.
        /// </summary>
        private void ProcessStudent_Temperature(StudentInstance student, EnvironmentAttributeConfig.AttributeVisualisationSettings settings, EAttribute? attribute)
        {
            ProcessCharacter_SetToIrrelevant(student, settings, attribute);
        }

        /// <summary>
        /// Same job test again, using whatever RelevantJobs the current mode's settings list.
        /// </summary>
        private void ProcessStaff_Maintenance(StaffInstance staff, EnvironmentAttributeConfig.AttributeVisualisationSettings settings, EAttribute? attribute)
        {
            bool isRelevant = settings.RelevantJobs.Any(maintenanceJob => maintenanceJob.Check(staff, _campusState));

            if (!isRelevant)
                ProcessCharacter_SetToIrrelevant(staff, settings, EAttribute.MaintainEquipment);
        }
    }
}
