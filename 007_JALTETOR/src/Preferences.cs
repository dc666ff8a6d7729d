using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using BELLENO.Core;
using BELLENO.Core.Logging;
using CalviZa;
using Newtonsoft.Json.Linq;
using UnityEngine.InputSystem;
using Object = System.Object;
using Type = System.Type;
namespace JALTETOR
{
    /// <summary>
    /// This class contains all preferences that you can edit in the game's settings. It is saved into a JSON file on disk for loading when
    /// the game starts.
    /// </summary>
    public class Preferences
    {
        /// <summary>
        /// Raised with the new value when the player changes whether others see them online.
        /// </summary>
        public static readonly BELLENOEvent<bool> InGameOnlineVisibilityChangeEvent = new BELLENOEvent<bool>();

        /// <summary>
        /// Whether other players may see this player's online data; on until the player turns it off.
        /// </summary>
        public static class OnlineVisibility
        {
            public static bool Get { get; private set; } = true;

            public static void Set(bool visible)
            {
                if (Get == visible)
                    return;
                Get = visible;
                InGameOnlineVisibilityChangeEvent.Invoke(visible);
            }
        }

        /// <summary>
        /// Settings relating to game controls.
        /// </summary>
        [SerialisedProperty]
        private ControlPreferences _controlPreferences = new ControlPreferences();

        /// <summary>
        /// Settings relating to gameplay.
        /// </summary>
        [SerialisedProperty]
        private GamePreferences _gamePreferences = new GamePreferences();

        /// <summary>
        /// The language of the UI text to display.
        /// </summary>
        [SerialisedProperty]
        private LanguagePreferences _languagePreferences = new LanguagePreferences();

        /// <summary>
        /// Settings for game controls.
        /// </summary>
        public ControlPreferences Control { get { return _controlPreferences; } }

        /// <summary>
        /// Settings that affect gameplay.
        /// </summary>
        public GamePreferences Game { get { return _gamePreferences; } }

        /// <summary>
        /// Settings for game language.
        /// </summary>
        public LanguagePreferences Language { get { return _languagePreferences; } }

        /// <summary>
        /// Returns the full JSON file name used for the preferences file on disk.
        /// </summary>
        public static string PreferencesFileName { get { return nameof(Preferences) + ".json"; } }

        /// <summary>
        /// The directory path that preferences are saved into on disk.
        /// </summary>
        public static IPlatformDirectoryInfo PreferencesDirectoryPath { get { return PlatformServiceProvider.Instance.PersistentData.RootDirectory.GetSubDirectory(PreferencesFileName); } }

        /// <summary>
        /// The full file path that preferences are saved into on disk.
        /// </summary>
        public static IPlatformFileInfo PreferencesFilePath { get { return PlatformServiceProvider.Instance.PersistentData.RootDirectory.GetSubDirectory(PreferencesFileName).ToFileInfo(); } }

        /// <summary>
        /// Attempt to load an existing Preferences file, or create a new one if none exist or there are errors. If preferences file exists but some are invalid, the most appropriate
        /// value will be inserted.
        /// </summary>
        /// <param name="platformLanguage">The language selected for the current platform UI. This will be used as the selected language in the game if there is no preferences file.</param>
        /// <returns></returns>
        public static Preferences LoadOrCreateNew(LanguagePreferences.Language? platformLanguage)
        {
            // Any exception from reading, parsing, validating or saving lands in the catch below
            // and falls through to the defaults, so a file that exists but cannot be read is
            // overwritten with defaults.
            try
            {
                IPlatformFileInfo file = PreferencesFilePath;
                if (file.Exists())
                {
                    // The path is read through File directly, so the platform file info is only
                    // used here for its existence check and full name.
                    string jsonString = File.ReadAllText(file.GetDebugName());
                    // Floating-point JSON numbers are parsed as double and converted when assigned
                    // to the float sensitivity fields. For example, 1.5 in the file becomes 1.5f.
                    var deserializerSettings = new JsonSerializerSettings
                    {
                        FloatParseHandling = FloatParseHandling.Double
                    };
                    // The JSON is first deserialised into a JSON object and then passed
                    // through the generated FromJson_Preferences step. SaveToFile reverses these
                    // two steps, so the file format depends on both.
                    Preferences prefs =
                        Serialisation.FromJson_Preferences(
                            JsonConvert.DeserializeObject(jsonString,
                                deserializerSettings));
                    
                    string validityCheckMessages = string.Empty;
                    // Only the four camera sensitivities can make this false. Every other value is
                    // only written to the log.
                    bool validityCheck = ValidatePreferences(prefs, ref validityCheckMessages, platformLanguage);
                    Log.Info(nameof(Preferences),
                        $"Loaded {Path.GetFullPath(PreferencesFilePath.GetDebugName())}\nError in prefs: {!validityCheck}\n{validityCheckMessages}");
                    // When a value is out of range, the file is rewritten from the loaded values
                    // as they stand and the same object is returned.
                    if (!validityCheck)
                    {
                        prefs.SaveToFile();
                    }

                    // This path does not call ResetAllTempValues, so the temp values on the
                    // returned object stay at their type defaults until a caller resets them.
                    return prefs;
                }
            }
            catch (Exception ex)
            {
                Log.Warning(nameof(Preferences), $"Exception loading preferences file.\n{ex.Message}");
            }

            // The defaults are used when there is no file or when loading threw. The new file is
            // written before returning, so the next launch finds a file.
            Preferences defaultPrefs = new Preferences();
            // This copies the freshly initialised fields into the temp values, so
            // HasUnsavedChanges starts out false.
            defaultPrefs.ResetAllTempValues();
            // With no platform language, SelectedLanguage keeps its enum default of 0, which is
            // English.
            if (platformLanguage.HasValue)
            {
                defaultPrefs.Language.SelectedLanguage = platformLanguage.Value;
            }
            
            defaultPrefs.SaveToFile();
            return defaultPrefs;
        }

        /// <summary>
        /// This logs every preference and range-checks only the sensitivities. The messages are
        /// returned through the ref parameter, and validation never changes any value.
        /// </summary>
        private static bool ValidatePreferences(Preferences preferences, ref string validityCheckMessages, LanguagePreferences.Language? defaultLanguage)
        {
            bool validityCheck = true;
            StringBuilder messageBuilder = new StringBuilder();
            // Both bounds are inclusive. A failed check clears the shared validityCheck flag and
            // never sets it back, so one failure makes the whole result false.
            bool CheckValueIsWithinRange<T>(T value, T min, T max) where T : IComparable<T>
            {
                bool result = value.CompareTo(min) >= 0 && value.CompareTo(max) <= 0;
                validityCheck &= result;
                messageBuilder.AppendLine($"\t=> value {value} is in range [{min}..{max}]: {result}");
                return result;
            }
            
            messageBuilder.AppendLine($"Validity for preference {nameof(preferences.Control.InvertCameraPitch)} = {preferences.Control.InvertCameraPitch}");
            messageBuilder.AppendLine($"Validity for preference {nameof(preferences.Control.InvertCameraYaw)} = {preferences.Control.InvertCameraYaw}");
            messageBuilder.AppendLine($"Validity for preference {nameof(preferences.Control.EnableCameraEdgeScrolling)} = {preferences.Control.EnableCameraEdgeScrolling}");
            messageBuilder.AppendLine($"Validity for preference {nameof(preferences.Control.UseRoomItemSnap)} = {preferences.Control.UseRoomItemSnap}");
            
            messageBuilder.AppendLine($"Validity for preference {nameof(preferences.Control.PanSensitivity)} = {preferences.Control.PanSensitivity}");
            // The allowed range is [0.1, 5]. For example, 0.05 or 6 fails, while the default of 1
            // and both bounds pass.
            CheckValueIsWithinRange(preferences.Control.PanSensitivity, 0.1f, 5f);
            
            messageBuilder.AppendLine($"Validity for preference {nameof(preferences.Control.PitchSensitivity)} = {preferences.Control.PitchSensitivity}");
            CheckValueIsWithinRange(preferences.Control.PitchSensitivity, 0.1f, 5f);
            
            messageBuilder.AppendLine($"Validity for preference {nameof(preferences.Control.RotateSensitivity)} = {preferences.Control.RotateSensitivity}");
            CheckValueIsWithinRange(preferences.Control.RotateSensitivity, 0.1f, 5f);
            
            messageBuilder.AppendLine($"Validity for preference {nameof(preferences.Control.ZoomSensitivity)} = {preferences.Control.ZoomSensitivity}");
            CheckValueIsWithinRange(preferences.Control.ZoomSensitivity, 0.1f, 5f);
            
            messageBuilder.AppendLine($"Validity for preference {nameof(preferences.Control.DisableControllerOnStandalonePlatforms)} = {preferences.Control.DisableControllerOnStandalonePlatforms}");
            
            messageBuilder.AppendLine($"Validity for preference {nameof(preferences.Game.ColorBlindEnabled)} = {preferences.Game.ColorBlindEnabled}");
            messageBuilder.AppendLine($"Validity for preference {nameof(preferences.Game.SubtitlesOn)} = {preferences.Game.SubtitlesOn}");
            messageBuilder.AppendLine($"Validity for preference {nameof(preferences.Game.DisableCameraShake)} = {preferences.Game.DisableCameraShake}");
            messageBuilder.AppendLine($"Validity for preference {nameof(preferences.Game.IgnoreCharacterLimits)} = {preferences.Game.IgnoreCharacterLimits}");
            messageBuilder.AppendLine($"Validity for preference {nameof(preferences.Game.LevelAutoSaveFrequency)} = {preferences.Game.LevelAutoSaveFrequency}");
            messageBuilder.AppendLine($"Validity for preference {nameof(preferences.Game.CareerAutoSaveFrequency)} = {preferences.Game.CareerAutoSaveFrequency}");
            messageBuilder.AppendLine($"Validity for preference {nameof(preferences.Game.AutoSaveOnLevelChange)} = {preferences.Game.AutoSaveOnLevelChange}");
            messageBuilder.AppendLine($"Validity for preference {nameof(preferences.Game.AdvisorFilter)} = {preferences.Game.AdvisorFilter}");
            messageBuilder.AppendLine($"Validity for preference {nameof(preferences.Game.StatusIconFilter)} = {preferences.Game.StatusIconFilter}");
            
            messageBuilder.AppendLine($"Validity for preference {nameof(preferences.Game.NumberOfRollingSavesToKeep)} = {preferences.Game.NumberOfRollingSavesToKeep}");
            messageBuilder.AppendLine($"Validity for preference {nameof(preferences.Game.UIScaling)} = {preferences.Game.UIScaling}");
            messageBuilder.AppendLine($"Validity for preference {nameof(preferences.Game.OnlineVisibility)} = {preferences.Game.OnlineVisibility}");
            messageBuilder.AppendLine($"Validity for preference {nameof(preferences.Game.HideSeasonalContent)} = {preferences.Game.HideSeasonalContent}");
            messageBuilder.AppendLine($"Validity for preference {nameof(preferences.Language.HasExpectedPlatformLanguage)} = {preferences.Language.HasExpectedPlatformLanguage}");
            // The comparison against the platform language is only reported in the log and does
            // not affect the result.
            messageBuilder.AppendLine($"Validity for preference {nameof(preferences.Language.SelectedLanguage)} = {preferences.Language.SelectedLanguage} (is default: {defaultLanguage == preferences.Language.SelectedLanguage})");
            
            validityCheckMessages = messageBuilder.ToString();
            return validityCheck;
        }

        /// <summary>
        /// Save this preferences object into a preferences file on disk.
        /// </summary>
        public void SaveToFile()
        {
            // The resolved path is used only for the log line, while the write uses the unresolved
            // FullName.
            var path = Path.GetFullPath(PreferencesFilePath.GetDebugName());
            // The value passes through ToJson_Preferences before JSON serialisation, so saved keys
            // follow the generated serialiser rather than the public property names.
            string jsonString = JsonConvert.SerializeObject(Serialisation.ToJson_Preferences(this), Formatting.Indented);
            // WriteAllText replaces the whole file on each save. Exceptions from the write are not
            // caught here.
            File.WriteAllText(PreferencesFilePath.GetDebugName(), jsonString);
            Log.Info(nameof(Preferences), $"Saved {path}\n{jsonString}");
        }

        /// <summary>
        /// Reset all non-saved settings to default values. Used when displaying a new settings menu so that temporary values aren't accidentally loaded in.
        /// </summary>
        public void ResetAllTempValues()
        {
            // Only game preferences have temp values. Control and language settings are edited
            // directly.
            _gamePreferences.ResetTempValues(); 
        }

        /// <summary>
        /// Copies all pending changes into preferences fields ready for saving.
        /// </summary>
        public void ApplyAllTempValues()
        {
            // This copies the committed game values into their temp values. It does not commit
            // temp values, because that is done by GamePreferences.Apply.
            _gamePreferences.ApplyTempValues();
        }

        /// <summary>
        /// Returns true if any of the game preferences values temporarily stored and not yet saved are different from the preferences currently loaded.
        /// </summary>
        /// <returns></returns>
        public bool HasUnsavedChanges()
        {
            // Changes to control or language settings are not counted here.
            bool result = _gamePreferences.HasUnsavedChanges();
            return result;
        }
        
        /// <summary>
        /// Holds settings for controls.
        ///</summary>
        public class ControlPreferences : ISerialisationCallbacks
        {
            /// <summary>
            /// When enabled, items being placed or moved with the mouse will align with colliders. When disabled, will place or move the item below or wherever the mouse is pointing.
            /// </summary>
            private static readonly bool _defaultUseRoomItemSnap = true;
            /// <summary>
            /// Each serialised field is initialised from its static default, so a key missing from
            /// the file keeps that default, assuming the deserialiser leaves untouched fields
            /// alone.
            /// </summary>
            [SerialisedProperty]
            private bool _useRoomItemSnap = _defaultUseRoomItemSnap;
            
            /// <summary>
            /// When enabled, camera pitch input is inverted.
            /// </summary>
            private static readonly bool _defaultCameraInvertPitch = false;
            [SerialisedProperty]
            private bool _invertCameraPitch = _defaultCameraInvertPitch;
            
            /// <summary>
            /// When enabled, camera yaw input is inverted.
            /// </summary>
            private static readonly bool _defaultCameraInvertYaw = false;
            [SerialisedProperty]
            private bool _invertCameraYaw = _defaultCameraInvertYaw;
            
            /// <summary>
            /// When enabled, the camera will use edge scrolling when the mouse is near the edge of the game window to move the camera around.
            /// </summary>
            private static readonly bool _defaultCameraEdgeScrolling = true;
            [SerialisedProperty]
            private bool _enableCameraEdgeScrolling = _defaultCameraEdgeScrolling;
            
            /// <summary>
            /// After the game is launched, the platform selects which input devices should be used, and will select controller input by default even when on PC.
            /// This setting, when enabled, will cause the game to prioritise keyboard and mouse input on standalone platforms.
            /// </summary>
            private static readonly bool _defaultDisableControllerOnStandalonePlatforms = false;
            [SerialisedProperty]
            private bool _disableControllerOnStandalonePlatforms = _defaultDisableControllerOnStandalonePlatforms;
            
            
            /// <summary>
            /// Multiplier used when panning the camera.
            /// </summary>
            private static readonly float _defaultPanSensitivity = 1f;
            [SerialisedProperty]
            private float _panSensitivity = _defaultPanSensitivity;
            
            /// <summary>
            /// Multiplier used when changing pitch with the camera.
            /// </summary>
            private static readonly float _defaultPitchSensitivity = 1f;
            [SerialisedProperty]
            private float _pitchSensitivity = _defaultPitchSensitivity;
            
            /// <summary>
            /// Multiplier used when rotating with the camera.
            /// </summary>
            private static readonly float _defaultRotateSensitivity = 1f;
            [SerialisedProperty]
            private float _rotateSensitivity = _defaultRotateSensitivity;
            
            /// <summary>
            /// Multiplier used when zooming with the camera.
            /// </summary>
            private static readonly float _defaultZoomSensitivity = 1f;
            [SerialisedProperty]
            private float _zoomSensitivity = _defaultZoomSensitivity;
            
            /// <summary>
            /// The JSON containing input action names and their overrides used to save custom bindings.
            /// </summary>
            [SerialisedProperty]
            private string _bindingsJson;
            
            /// <summary>
            /// Whether the bindings JSON is dirty and the actions should be updated next time they are polled in a frame.
            /// </summary>
            private bool _bindingsDirty;
            
            /// <summary>
            /// Whether camera-sensitivity values have been locally modified but don't differ from the current preferences (e.g. have been edited and changed back before applying).
            /// </summary>
            private bool _valuesDirty;
            
            /// <summary>
            /// When enabled, when placing or moving an item the game will use a raycast to align with colliders such as ceilings and floors. When disabled, only visual raycasts are used.
            /// </summary>
            public bool UseRoomItemSnap
            {
                get { return _useRoomItemSnap; }
                set { _useRoomItemSnap = value; }
            }
            
            /// <summary>
            /// When enabled, camera pitch input is inverted.
            /// </summary>
            public bool InvertCameraPitch
            {
                get { return _invertCameraPitch; }
                set { _invertCameraPitch = value; }
            }
            
            /// <summary>
            /// When enabled, camera yaw input is inverted.
            /// </summary>
            public bool InvertCameraYaw
            {
                get { return _invertCameraYaw; }
                set { _invertCameraYaw = value; }
            }
            
            /// <summary>
            /// When enabled, the camera will use edge scrolling when the mouse is near the edge of the game window to move the camera around.
            /// </summary>
            public bool EnableCameraEdgeScrolling
            {
                get { return _enableCameraEdgeScrolling; }
                set { _enableCameraEdgeScrolling = value; }
            }
            
            /// <summary>
            /// After the game is launched, the platform selects which input devices should be used, and will select controller input by default even when on PC.
            /// This setting, when enabled, limits input to keyboard and mouse on standalone platforms (e.g. PC).
            /// </summary>
            public bool DisableControllerOnStandalonePlatforms
            {
                get { return _disableControllerOnStandalonePlatforms; }
                set { _disableControllerOnStandalonePlatforms = value; }
            }
            
            /// <summary>
            /// Multiplier used when panning the camera.
            /// </summary>
            public float PanSensitivity
            {
                get { return _panSensitivity; }
                set { _panSensitivity = value; }
            }
            
            /// <summary>
            /// Multiplier used when changing pitch with the camera.
            /// </summary>
            public float PitchSensitivity
            {
                get { return _pitchSensitivity; }
                set { _pitchSensitivity = value; }
            }
            
            /// <summary>
            /// Multiplier used when rotating with the camera.
            /// </summary>
            public float RotateSensitivity
            {
                get { return _rotateSensitivity; }
                set { _rotateSensitivity = value; }
            }
            
            /// <summary>
            /// Multiplier used when zooming with the camera.
            /// </summary>
            public float ZoomSensitivity
            {
                get { return _zoomSensitivity; }
                set { _zoomSensitivity = value; }
            }
            
            /// <summary>
            /// Set the overrides for all input actions in the game.
            /// </summary>
            public void ApplyBindings(InputActions inputActions)
            {
                // The stored bindings apply once after SetBindingsOverrides or a load has set
                // the dirty flag. The flag is cleared after a push, so a second call in the same
                // frame does nothing.
                if (_bindingsJson != null && _bindingsDirty)
                {
                    inputActions.LoadBindingOverridesFromJson(_bindingsJson);
                    _bindingsDirty = false;
                }
            }

            /// <summary>
            /// Loaded bindings have not been set on the actions yet, so they are pending.
            /// </summary>
            public void OnAfterDeserialiseInstance() => _bindingsDirty = _bindingsJson != null;

            public void OnBeforeSerialiseInstance() { }

            public void OnAfterSerialiseInstance() { }

            /// <summary>
            /// Apply the current controller setting to the game's input system immediately. Your settings may be overridden when a new preferences is loaded; this just applies the setting that is in the current preferences file.
            /// </summary>
            public void ApplyControllerSetting()
            {
                if (_disableControllerOnStandalonePlatforms)
                {
                    // When the option is on, only mouse and keyboard are enabled, and controller
                    // and touch are dropped.
                    PlatformServiceProvider.Instance.PlatformInput.SetUsedInputDevices(PlatformInputDevice.Mouse | PlatformInputDevice.Keyboard);
                }
                else
                {
                    // When the option is off, every device kind listed here is enabled, including
                    // touch.
                    PlatformServiceProvider.Instance.PlatformInput.SetUsedInputDevices(PlatformInputDevice.Keyboard | PlatformInputDevice.Mouse | PlatformInputDevice.Controller | PlatformInputDevice.Touch);
                }
            }

            /// <summary>
            /// Store the json containing all bindings overrides.
            /// </summary>
            /// <param name="bindingsJson"></param>
            public void SetBindingsOverrides(string bindingsJson)
            {
                // A null value is stored, but ApplyBindings then skips it, which leaves the
                // current overrides in place.
                _bindingsJson = bindingsJson;
                _bindingsDirty = true;
            }
            
            /// <summary>
            /// Reset all settings on this control preferences object to the default values.
            /// </summary>
            public void ResetToDefaultValues()
            {
                // Bindings and dirty flags are not touched here, so custom bindings survive a
                // reset.
                PanSensitivity = _defaultPanSensitivity;
                PitchSensitivity = _defaultPitchSensitivity;
                RotateSensitivity = _defaultRotateSensitivity;
                ZoomSensitivity = _defaultZoomSensitivity;
                UseRoomItemSnap = _defaultUseRoomItemSnap;
                InvertCameraPitch = _defaultCameraInvertPitch;
                InvertCameraYaw = _defaultCameraInvertYaw;
                EnableCameraEdgeScrolling = _defaultCameraEdgeScrolling;
                DisableControllerOnStandalonePlatforms = _defaultDisableControllerOnStandalonePlatforms;
            }

            /// <summary>
            /// Clear the dirty flags for this preferences level as they are no longer needed. Used after these settings are loaded or if the controller setting needs to be ignored temporarily (e.g. when loading a new level).
            /// </summary>
            public void ClearDirtyFlags()
            {
                // This drops any pending binding push. Call SetBindingsOverrides again to reapply
                // the bindings.
                _bindingsDirty = false;
                _valuesDirty = false;
            }

            /// <summary>
            /// Check whether this control preferences object has any unsaved settings changes.
            /// </summary>
            /// <returns></returns>
            public bool IsDirty()
            {
                // _valuesDirty is only cleared in the shown code, so this reports pending bindings
                // or a flag raised elsewhere.
                return _bindingsDirty || _valuesDirty;
            }
        }

        /// <summary>
        /// Gameplay settings.
        /// </summary>
        public class GamePreferences
        {
            /// <summary>
            /// These statics hold the values restored by ResetToDefaultValues.
            /// </summary>
            private static readonly LogLevel _defaultLogLevel = LogLevel.Information;
            
            private static readonly LevelAutoSaveFrequencyOption _defaultLevelAutoSaveFrequency =
                LevelAutoSaveFrequencyOption.Every6Months;

            private static readonly CareerAutoSaveFrequencyOption _defaultCareerAutoSaveFrequencyOption =
                CareerAutoSaveFrequencyOption.ImportantChangesOnly;

            private static readonly bool _defaultSubtitlesOn = true;
            private static readonly bool _defaultDisableCameraShake = false;
            private static readonly bool _defaultIgnoreCharacterLimits = false;
            private static readonly bool _defaultColorBlindEnabled = false;
            private static readonly bool _defaultAutoSaveWhenChangingHospital = true;
            private static readonly AdvisorFilterOption _defaultAdvisorFilterMessagesOptions = AdvisorFilterOption.ShowAll;
            private static readonly StatusIconFilterOption _defaultStatusIconFilterMessagesOptions = StatusIconFilterOption.ShowAll;
            private static readonly UIScalingOption _defaultUIScaling = UIScalingOption.Medium;
            private static readonly bool _defaultOnlineVisiblity = true;
            private static readonly bool _defaultHideSeasonalContent = false;
            
            /// <summary>
            /// The rolling-save count is stored as an index into this array rather than as a count.
            /// Index 0 gives 0 saves, and the default index 1 gives 10. Reordering or shrinking the
            /// array changes what saved indices mean.
            /// </summary>
            public static readonly int[] NumberOfRollingSavesOptions = new[] {0, 10, 25, 50, 100 };
            
            /// <summary>
            /// This field is initialised from _defaultLevelAutoSaveFrequency, so a new object
            /// starts at Every6Months.
            /// </summary>
            [SerialisedProperty]
            private LevelAutoSaveFrequencyOption _levelAutoSaveFrequency = _defaultLevelAutoSaveFrequency;
            
            /// <summary>
            /// This field is initialised from _defaultCareerAutoSaveFrequencyOption, so a new
            /// object starts at ImportantChangesOnly.
            /// </summary>
            [SerialisedProperty]
            private CareerAutoSaveFrequencyOption _careerAutoSaveFrequency = _defaultCareerAutoSaveFrequencyOption;

            /// <summary>
            /// The value must stay within 0 to 4 for NumberOfRollingSavesOptions. Validation only
            /// logs the resulting count.
            /// </summary>
            [SerialisedProperty]
            private int _numberOfRollingSavesToKeepIndex = 1;
            
            [SerialisedProperty]
            private bool _autoSaveOnLevelChange = _defaultAutoSaveWhenChangingHospital;
            
            [SerialisedProperty]
            private bool _disableCameraShake = _defaultDisableCameraShake;
            
            [SerialisedProperty]
            private bool _ignoreCharacterLimits = _defaultIgnoreCharacterLimits;
            
            /// <summary>
            /// When enabled, subtitles are displayed.
            /// </summary>
            [SerialisedProperty]
            private bool _subtitlesOn = _defaultSubtitlesOn;
            
            [SerialisedProperty]
            private bool _colorBlindEnabled = _defaultColorBlindEnabled;
            
            [SerialisedProperty]
            private AdvisorFilterOption _advisorFilterOption = _defaultAdvisorFilterMessagesOptions;
            
            [SerialisedProperty]
            private StatusIconFilterOption _statusIconFilterOption = _defaultStatusIconFilterMessagesOptions;

            
            [SerialisedProperty]
            private LogLevel _logLevel = _defaultLogLevel;
            
            [SerialisedProperty]
            private UIScalingOption _uiScaling = _defaultUIScaling;

            [SerialisedProperty]
            private bool _onlineVisibility = _defaultOnlineVisiblity;
            
            [SerialisedProperty]
            private bool _hideSeasonalContent = _defaultHideSeasonalContent;

            /// <summary>
            /// This legacy list of string favourites is only read by Upgrade, which folds it into
            /// _favoritesV2.
            /// </summary>
            [SerialisedProperty]
            private List<string> _favorites = new List<string>();
            
            /// <summary>
            /// These are the integer favourite ids that Favorites exposes and ApplyFavorites
            /// publishes.
            /// </summary>
            [SerialisedProperty]
            private List<int> _favoritesV2 = new List<int>();
            
            [SerialisedProperty]
            private List<long> _favoriteModItems = new List<long>();
            
            /// <summary>
            /// Nothing in this class invokes these callbacks, so setting a property does not raise
            /// them.
            /// </summary>
            public Action<bool> OnSubtitlesOnChange;
            public Action<bool> OnColorBlindEnabledChange;
            public Action<UIScalingOption> OnUIScalingChange;
            public Action<bool> OnOnlineVisibilityChange;
            public Action<bool> OnShowSeasonalContentChange;

            /// <summary>
            /// How frequently the game should automatically save within a level (e.g. when a day begins, when a patient checks in, etc.)
            /// </summary>
            public LevelAutoSaveFrequencyOption LevelAutoSaveFrequency
            {
                get { return _levelAutoSaveFrequency; }
                set { _levelAutoSaveFrequency = value; }
            }
            
            /// <summary>
            /// How frequently the game should automatically save within a career.
            /// </summary>
            public CareerAutoSaveFrequencyOption CareerAutoSaveFrequency
            {
                get { return _careerAutoSaveFrequency; }
                set { _careerAutoSaveFrequency = value; }
            }

            /// <summary>
            /// If auto-save is enabled, the number of rolling saves to keep before the oldest is overwritten. If disabled, this shouldn't be read.
            /// </summary>
            public int NumberOfRollingSavesToKeep { get { return NumberOfRollingSavesOptions[_numberOfRollingSavesToKeepIndex]; } }
            
            /// <summary>
            /// When enabled, the game will autosave when the player changes hospital.
            /// </summary>
            public bool AutoSaveOnLevelChange
            {
                get { return _autoSaveOnLevelChange; }
                set { _autoSaveOnLevelChange = value; }
            }
            
            /// <summary>
            /// When enabled, there will be no camera shake effects.
            /// </summary>
            public bool DisableCameraShake
            {
                get { return _disableCameraShake; }
                set { _disableCameraShake = value; }
            }
            
            /// <summary>
            /// When enabled, ignores limits on increasing/decreasing character stats such as health.
            /// </summary>
            public bool IgnoreCharacterLimits
            {
                get { return _ignoreCharacterLimits; }
                set { _ignoreCharacterLimits = value; }
            }
            
            public bool SubtitlesOn
            {
                get { return _subtitlesOn; }
                set { _subtitlesOn = value; }
            }
            
            public bool ColorBlindEnabled
            {
                get { return _colorBlindEnabled; }
                set { _colorBlindEnabled = value; }
            }
            
            public UIScalingOption UIScaling
            {
                get { return _uiScaling; }
                set { _uiScaling = value; }
            }
            
            public bool OnlineVisibility
            {
                get { return _onlineVisibility; }
                set { _onlineVisibility = value; }
            }
            
            public bool HideSeasonalContent
            {
                get { return _hideSeasonalContent; }
                set { _hideSeasonalContent = value; }
            }
            
            public AdvisorFilterOption AdvisorFilter
            {
                get { return _advisorFilterOption; }
                set { _advisorFilterOption = value; }
            }
            
            public StatusIconFilterOption StatusIconFilter
            {
                get { return _statusIconFilterOption; }
                set { _statusIconFilterOption = value; }
            }
            
            /// <summary>
            /// Value that the options menu has got for SubtitlesOn that has not been committed yet. Will be the same as SubtitlesOn until canceled.
            /// </summary>
            public bool TempSubtitlesOn { get; set; }

            /// <summary>
            /// Value that the options menu has got for DisableCameraShake that has not been committed yet. Will be the same as DisableCameraShake until canceled.
            /// </summary>
            public bool TempDisableCameraShake { get; set; }
            
            /// <summary>
            /// Value that the options menu has got for IgnoreCharacterLimits that has not been committed yet. Will be the same as IgnoreCharacterLimits until canceled.
            /// </summary>
            public bool TempIgnoreCharacterLimits { get; set; }
            
            /// <summary>
            /// Value that the options menu has got for ColorBlindEnabled that has not been committed yet. Will be the same as ColorBlindEnabled until canceled.
            /// </summary>
            public bool TempColorBlindEnabled { get; set; }
            
            /// <summary>
            /// This is backed by an explicit field, while the other temp values use
            /// auto-properties.
            /// </summary>
            public UIScalingOption TempUIScaling
            {
                get { return _tempUIScaling; }
                set { _tempUIScaling = value; }
            }
            
            /// <summary>
            /// Value that the options menu has got for AutoSaveOnLevelChange that has not been committed yet. Will be the same as AutoSaveOnLevelChange until canceled.
            /// </summary>
            public bool TempAutoSaveOnLevelChange { get; set; }
            
            /// <summary>
            /// Value that the options menu has got for AdvisorFilter that has not been committed yet. Will be the same as AdvisorFilter until canceled.
            /// </summary>
            public AdvisorFilterOption TempAdvisorFilter { get; set; }
            
            /// <summary>
            /// Value that the options menu has got for StatusIconFilter that has not been committed yet. Will be the same as StatusIconFilter until canceled.
            /// </summary>
            public StatusIconFilterOption TempStatusIconFilter { get; set; }

            /// <summary>
            /// Value that the options menu has got for CareerAutoSaveFrequency that has not been committed yet. Will be the same as CareerAutoSaveFrequency until canceled.
            /// </summary>
            public CareerAutoSaveFrequencyOption TempCareerAutoSaveFrequency { get; set; }
            
            /// <summary>
            /// Value that the options menu has got for LevelAutoSaveFrequency that has not been committed yet. Will be the same as LevelAutoSaveFrequency until canceled.
            /// </summary>
            public LevelAutoSaveFrequencyOption TempLevelAutoSaveFrequency { get; set; }

            /// <summary>
            /// Value that the options menu has got for OnlineVisibility that has not been committed yet. Will be the same as OnlineVisibility until canceled.
            /// </summary>
            public bool TempOnlineVisibility { get; set; }
            
            /// <summary>
            /// Value that the options menu has got for HideSeasonalContent that has not been committed yet. Will be the same as HideSeasonalContent until canceled.
            /// </summary>
            public bool TempHideSeasonalContent { get; set; }
            
            /// <summary>
            /// List of favorite type constants corresponding to the CMS constants.js, stored in the prefereces.
            /// </summary>
            public List<int> Favorites
            {
                // This returns the live list, so changes made through it skip the dirty flag and
                // are not published by ApplyFavorites.
                get { return _favoritesV2; }
            }
            
            /// <summary>
            /// List of favorite Mod IDs known locally on the player's machine
            /// </summary>
            public List<long> FavoriteModItems
            {
                get { return _favoriteModItems; }
            }
            
            public LogLevel LogLevel
            {
                get { return _logLevel; }
                set { _logLevel = value; }
            }

            #region Temp Values
            /// <summary>
            /// This is set by the add and remove methods and cleared once ApplyFavorites publishes
            /// the list.
            /// </summary>
            private bool _favoritesAreDirty = false;
            private UIScalingOption _tempUIScaling;
            #endregion // Temp Values

            /// <summary>
            /// Copy all current fields into the preferences for the game to use.
            /// </summary>
            public void Apply()
            {
                // Assignment goes through the properties, which only set fields, so no change
                // callback fires. Saving to disk is a separate step.
                SubtitlesOn = TempSubtitlesOn;
                DisableCameraShake = TempDisableCameraShake;
                IgnoreCharacterLimits = TempIgnoreCharacterLimits;
                ColorBlindEnabled = TempColorBlindEnabled;
                UIScaling = TempUIScaling;
                AutoSaveOnLevelChange = TempAutoSaveOnLevelChange;
                AdvisorFilter = TempAdvisorFilter;
                StatusIconFilter = TempStatusIconFilter;
                CareerAutoSaveFrequency = TempCareerAutoSaveFrequency;
                LevelAutoSaveFrequency = TempLevelAutoSaveFrequency;
                OnlineVisibility = TempOnlineVisibility;
                HideSeasonalContent = TempHideSeasonalContent;
            }
            
            /// <summary>
            /// Controls, language, favourites, log level and the rolling-save index are left
            /// unchanged.
            /// </summary>
            public void ResetToDefaultValues()
            {
                SubtitlesOn = _defaultSubtitlesOn;
                DisableCameraShake = _defaultDisableCameraShake;
                IgnoreCharacterLimits = _defaultIgnoreCharacterLimits;
                ColorBlindEnabled = _defaultColorBlindEnabled;
                UIScaling = _defaultUIScaling;
                AutoSaveOnLevelChange = _defaultAutoSaveWhenChangingHospital;
                AdvisorFilter = _defaultAdvisorFilterMessagesOptions;
                StatusIconFilter = _defaultStatusIconFilterMessagesOptions;
                CareerAutoSaveFrequency = _defaultCareerAutoSaveFrequencyOption;
                LevelAutoSaveFrequency = _defaultLevelAutoSaveFrequency;
                OnlineVisibility = _defaultOnlineVisiblity;
                HideSeasonalContent = _defaultHideSeasonalContent;
                
                // This runs after the fields are reset so the temp values match the defaults and
                // HasUnsavedChanges returns false.
                ApplyTempValues();
            }

            /// <summary>
            /// Temporarily save the current settings so that they can be loaded again when you apply the settings with <see cref="Apply"/> or reset to the previous settings with <see cref="ResetTempValues"/>.
            /// </summary>
            public void ApplyTempValues()
            {
                // This copies through the public getters, which gives the same result as
                // ResetTempValues because each getter returns its field directly.
                TempSubtitlesOn = SubtitlesOn;
                TempDisableCameraShake = DisableCameraShake;
                TempIgnoreCharacterLimits = IgnoreCharacterLimits;
                TempColorBlindEnabled = ColorBlindEnabled;
                TempUIScaling = UIScaling;
                TempAutoSaveOnLevelChange = AutoSaveOnLevelChange;
                TempAdvisorFilter = AdvisorFilter;
                TempStatusIconFilter = StatusIconFilter;
                TempCareerAutoSaveFrequency = CareerAutoSaveFrequency;
                TempLevelAutoSaveFrequency = LevelAutoSaveFrequency;
                TempOnlineVisibility = OnlineVisibility;
                TempHideSeasonalContent = HideSeasonalContent;
            }

            /// <summary>
            /// Reset the temporary preferences values to the current preferences. This is used when restoring the temp values from the previous preference values when closing the options menu.
            /// </summary>
            public void ResetTempValues()
            {
                TempSubtitlesOn = _subtitlesOn;
                TempDisableCameraShake = _disableCameraShake;
                TempIgnoreCharacterLimits = _ignoreCharacterLimits;
                TempColorBlindEnabled = _colorBlindEnabled;
                TempUIScaling = _uiScaling;
                TempAutoSaveOnLevelChange = _autoSaveOnLevelChange;
                TempAdvisorFilter = _advisorFilterOption;
                TempStatusIconFilter = _statusIconFilterOption;
                TempCareerAutoSaveFrequency = _careerAutoSaveFrequency;
                TempLevelAutoSaveFrequency = _levelAutoSaveFrequency;
                TempOnlineVisibility = _onlineVisibility;
                TempHideSeasonalContent = _hideSeasonalContent;
            }

            /// <summary>
            /// Returns true if any of the game preferences values temporarily stored and not yet saved are different from the preferences currently loaded.
            /// </summary>
            /// <returns></returns>
            public bool HasUnsavedChanges()
            {
                // Log level, the rolling-save index and favourites are not compared, so changing
                // them does not count as unsaved here.
                return _subtitlesOn != TempSubtitlesOn ||
                       _disableCameraShake != TempDisableCameraShake ||
                       _ignoreCharacterLimits != TempIgnoreCharacterLimits ||
                       _colorBlindEnabled != TempColorBlindEnabled ||
                       _autoSaveOnLevelChange != TempAutoSaveOnLevelChange ||
                       _advisorFilterOption != TempAdvisorFilter ||
                       _statusIconFilterOption != TempStatusIconFilter ||
                       _levelAutoSaveFrequency != TempLevelAutoSaveFrequency ||
                       _careerAutoSaveFrequency != TempCareerAutoSaveFrequency ||
                       _uiScaling != TempUIScaling ||
                       _onlineVisibility != TempOnlineVisibility ||
                       _hideSeasonalContent != TempHideSeasonalContent;
            }

            /// <summary>
            /// Months between in-level autosaves. For example, Every3Months gives 3. Disabled and
            /// Count both fall to the default and give 0.
            /// </summary>
            public int GetMonthsRequiredBeforeAutoSave()
            {
                switch (LevelAutoSaveFrequency)
                {
                    case LevelAutoSaveFrequencyOption.EveryMonth: return 1;
                    case LevelAutoSaveFrequencyOption.Every3Months: return 3;
                    case LevelAutoSaveFrequencyOption.Every6Months: return 6;
                    case LevelAutoSaveFrequencyOption.EveryYear: return 12;
                    default: return 0; // 0 disables saving
                }
            }

            /// <summary>
            /// Adds a favorite item to the list
            /// </summary>
            /// <param name="dataDefinition"></param>
            public void AddFavorite(IFilterableItem dataDefinition)
            {
                // Duplicates are ignored and leave the dirty flag unchanged.
                int favoriteId = dataDefinition.GetFavoriteId();
                if (!_favoritesV2.Contains(favoriteId))
                {
                    _favoritesV2.Add(favoriteId);
                    _favoritesAreDirty = true;
                }
            }
            
            /// <summary>
            /// Adds a favorite mod item to the list
            /// </summary>
            /// <param name="modConfig"></param>
            public void AddFavoriteModItem(ItemModConfig modConfig)
            {
                // A mod item is identified by its ModItemId, so two configs with the same id count
                // as one favourite.
                long modId = modConfig.ItemModID;
                if (!_favoriteModItems.Contains(modId))
                {
                    _favoriteModItems.Add(modId);
                    _favoritesAreDirty = true;
                }
            }

            /// <summary>
            /// Removes a favorite item from the list
            /// </summary>
            /// <param name="dataDefinition"></param>
            public void RemoveFavorite(IFilterableItem dataDefinition)
            {
                int favoriteId = dataDefinition.GetFavoriteId();
                // The Contains check means the flag is raised only when something was actually
                // removed. List.Remove removes just the first match, and Add never stores
                // duplicates.
                if (_favoritesV2.Contains(favoriteId))
                {
                    _favoritesV2.Remove(favoriteId);
                    _favoritesAreDirty = true;
                }
            }
            
            /// <summary>
            /// Removes a favorite mod item from the list
            /// </summary>
            /// <param name="modConfig"></param>
            public void RemoveFavoriteModItem(ItemModConfig modConfig)
            {
                long modId = modConfig.ItemModID;
                if (_favoriteModItems.Contains(modId))
                {
                    _favoriteModItems.Remove(modId);
                    _favoritesAreDirty = true;
                }
            }

            /// <summary>
            /// Applies the favorite ids to the Content Filters Manager
            /// </summary>
            public void ApplyFavorites()
            {
                // The list goes to platform persistent data under its own key and does not go
                // through SaveToFile. It is only written when it has changed since the last
                // publish.
                if (_favoritesAreDirty)
                {
                    // Force save any changes so DLC can access them, as Preferences.SaveToFile does not do this
                    JArray FavoritesJArray = new JArray(_favoritesV2);
                    // Consumers read the favourites from this key as a JSON array of ints.
                    PlatformServiceProvider.Instance.PersistentData.SetValue("ContentFilters_FavoriteItems", FavoritesJArray);
                    
                    _favoritesAreDirty = false;
                }
            }

            /// <summary>
            /// This merges legacy string favourites into the integer list by their hash code and
            /// skips any id already present. A null or empty legacy list means nothing is merged.
            /// The legacy list is left in place, so running this again adds nothing new.
            /// </summary>
            public void Upgrade()
            {
                if (_favorites == null || _favorites.Count == 0)
                {
                    return;
                }
                
                foreach (string favorite in _favorites)
                {
                    if (_favoritesV2.Contains(favorite.GetHashCode()))
                    {
                        continue;
                    }
                    
                    // Favourites added here do not set _favoritesAreDirty, so ApplyFavorites will
                    // not publish them on its own.
                    _favoritesV2.Add(favorite.GetHashCode());
                }
            }

            /// <summary>
            /// How frequently autosave should occur within a level.
            /// </summary>
            public enum LevelAutoSaveFrequencyOption
            {
                /// <summary>
                /// These are stored as numbers, so existing values must stay fixed. Count marks the
                /// number of real options.
                /// </summary>
                EveryMonth      = 0,
                Every3Months    = 1,
                Every6Months    = 2,
                EveryYear       = 3,
                Disabled        = 4,
                Count           = 5,
            }
            
            /// <summary>
            /// How frequently autosave should occur within a career. Choose the oldest change that should trigger auto-save.
            /// </summary>
            public enum CareerAutoSaveFrequencyOption
            {
                /// <summary>
                /// Oldest change that should trigger auto-save is every change.
                /// </summary>
                EveryChange,
                
                /// <summary>
                /// Oldest change that should trigger auto-save is common changes like placing an item.
                /// </summary>
                MostChanges,
                
                /// <summary>
                /// Oldest change that should trigger auto-save is more significant events like items being unlocked.
                /// </summary>
                ImportantChangesOnly,            
                
                /// <summary>
                /// Count is 3 here and counts only the three real options.
                /// </summary>
                Count
            }
            
            public enum AdvisorFilterOption
            {
                /// <summary>
                /// The stored numbers must not change. AdvisorFilterOption has HideAll and
                /// StatusIconFilterOption does not, so their Count values differ, 5 here and 4
                /// there.
                /// </summary>
                ShowAll             = 0,
                HideLowPriority     = 1,
                HideMediumPriority  = 2,
                HideHighPriority    = 3,
                HideAll             = 4,
                Count               = 5,
            }
            
            public enum StatusIconFilterOption
            {
                ShowAll             = 0,
                HideLowPriority     = 1,
                HideMediumPriority  = 2,
                HideHighPriority    = 3,
                Count               = 4,
            }
            
            public enum UIScalingOption
            {
                /// <summary>
                /// Medium is the default scale. There is no Count entry in this enum.
                /// </summary>
                Small               = 0,
                Medium              = 1,
                Large               = 2,
                VeryLarge           = 3,
            }
        }

        /// <summary>
        /// Languages to use for UI and audio. Values correspond to UI values in the game and lstBios in the database, so don't change them.
        /// </summary>
        public class LanguagePreferences
        {
            /// <summary>
            /// Language enum used by the game to get the corresponding language codes.
            /// </summary>
            public enum Language
            {
                /// <summary>
                /// Each value is also an index into LanguageCode. Value 6 is skipped, so the array
                /// keeps a placeholder at slot 6 to keep later entries aligned. For example, Korean
                /// is 9 and maps to "KO".
                /// </summary>
                NotSet      = -1,
                English     = 0,
                French      = 1,
                Italian     = 2,
                German      = 3,
                Spanish     = 4,
                Polish      = 5,
                Russian     = 6,
                SimplifiedChinese = 7,
                TraditionalChinese = 8,
                Korean = 9,
                BrazilianPortuguese = 10,
                Turkish = 11,
                Japanese = 12,
                
                /// <summary>
                /// Count takes the next value after Japanese, which is 13 and matches the length of
                /// LanguageCode.
                /// </summary>
                Count,
            }
            
            /// <summary>
            /// The language codes used to access values in the codebase and database.
            /// </summary>
            public static readonly string[] LanguageCode = new[]
            {
                "EN",
                "FR",
                "IT",
                "DE",
                "ES",
                "PL",
                "RU", // unused
                "CN",
                "TW",
                "KO",
                "BR",
                "tr", // not a typo
                "JA",
            };
            
            /// <summary>
            /// The language-region codes used for audio.
            /// </summary>
            public static readonly string[] AudioLanguageCode = new[]
            {
                "EN",
                "GE",
                "MA",
                "RU",
            };

            /// <summary>
            /// Types of audio language.
            /// </summary>
            public enum AudioLanguage
            {
                /// <summary>
                /// English accents.
                /// </summary>
                English,
                
                /// <summary>
                /// German accents.
                /// </summary>
                German,
                
                /// <summary>
                /// Mandarin accents.
                /// </summary>
                Mandarin,

                /// <summary>
                /// Russian voices.
                /// </summary>
                Russian,
        
                /// <summary>
                /// AudioLanguageCode is indexed by these values in order, so its entries must
                /// stay in step with this enum.
                /// </summary>
                Count,

                /// <summary>
                /// No audio language chosen yet.
                /// </summary>
                NotSet = -1,
            }
            
            /// <summary>
            /// These fields have no initialisers. A new object starts with English text and English
            /// audio, and no expected platform language is recorded.
            /// </summary>
            [SerialisedProperty]
            private Language _selectedLanguage;
            
            [SerialisedProperty]
            private AudioLanguage _selectedAudioLanguage;
            
            [SerialisedProperty]
            private bool _hasExpectedPlatformLanguage;
            
            [SerialisedProperty]
            private Language _expectedPlatformLanguage;

            /// <summary>
            /// Set once the user picks a language, rather than the platform one being applied.
            /// </summary>
            [SerialisedProperty]
            public bool customLanguageSet;

            /// <summary>
            /// Only English, German and the two Chinese variants have their own audio, and every
            /// other language falls back to English audio. For example, French gives English.
            /// </summary>
            public static AudioLanguage AudioLanguageFromLanguage(Language language)
            {
                switch (language)
                {
                    case Language.English: return AudioLanguage.English;
                    case Language.German: return AudioLanguage.German;
                    case Language.SimplifiedChinese: return AudioLanguage.Mandarin;
                    case Language.TraditionalChinese: return AudioLanguage.Mandarin;
                    default: return AudioLanguage.English;
                }
            }
            
            /// <summary>
            /// The selected language that reflects the setting chosen by the user. When changing this value, be sure to update I2.Language.CurrentLanguage.
            /// </summary>
            public Language SelectedLanguage
            {
                get { return _selectedLanguage; }
                set { _selectedLanguage = value; }
            }
            
            /// <summary>
            /// The current selected language, used to get translations from the game's translation tables.
            /// </summary>
            public string SelectedLanguageCode { get { return LanguageCode[(int) _selectedLanguage]; } }
            
            /// <summary>
            /// The selected language that reflects the audio setting chosen by the user.
            /// </summary>
            public AudioLanguage SelectedAudioLanguage
            {
                get { return _selectedAudioLanguage; }
                set { _selectedAudioLanguage = value; }
            }

            /// <summary>
            /// Whether this object has the expected platform langauge set. This may not have ever happened, or the user's operating system language (e.g. Windows) may have changed since this value was set,
            /// either of which will cause this to be false.
            /// </summary>
            /// <returns></returns>
            public bool HasExpectedPlatformLanguage
            {
                get { return _hasExpectedPlatformLanguage; }
                set { _hasExpectedPlatformLanguage = value; }
            }
            
            /// <summary>
            /// The language that the operating system UI was displayed in the last time it was checked. This doesn't tell us what the current operating system language is! See also: <see cref="HasExpectedPlatformLanguage"/>.
            /// </summary>
            public Language ExpectedPlatformLanguage
            {
                get { return _expectedPlatformLanguage; }
                set { _expectedPlatformLanguage = value; }
            }

            /// <summary>
            /// Returns true if any language has been changed since the preferences file was read from disk.
            /// </summary>
            /// <returns></returns>
            public bool HasUnsavedChanges()
            {
                // This is true when the chosen audio differs from the audio derived from the text
                // language. For example, French text with English audio gives false, and French
                // text with German audio gives true.
                return _selectedAudioLanguage != AudioLanguageFromLanguage(_selectedLanguage);
            }
        }
    }
}
