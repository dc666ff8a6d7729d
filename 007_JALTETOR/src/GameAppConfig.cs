/*
 * Holds the game's top-level configuration as a serialized asset. Most sub-configs are plain
 * serialized references that are usable straight away. Four of them are Addressable asset
 * references, and their matching properties stay unset until the Preload coroutine has loaded
 * them. Preload loads all four in one batch and keeps the load handle so that Unload can release
 * it. The per-platform performance config is looked up on each access, and a debug tag can
 * override the platform tag used for that lookup.
 */
using System.Collections;
using System.Collections.Generic;
using JALTETOR.GameLevelEditor;
using JALTETOR.Save;
using JALTETOR.UI;
using BELLENO;
using BELLENO.Core.Audio;
using BELLENO.Core.Serialisation;
using BELLENO.Game;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.Serialization;
using BELLENO.Core;

namespace JALTETOR
{
    public partial class GameAppConfig : ScriptableObjectWithID
    {
        public BELLENO.Core.AppConfig AppConfig;

        public VirtualCursor VirtualCursorPrefab;
        public SaveIconUI SaveIconPrefab;
        
        public PlatformActionImageConfig PlatformActionImageConfig;
        public AudioManagerConfig AudioManagerConfig;
        public MusicManagerConfig MusicManagerConfig;
        public LevelMixerManagerConfig LevelMixerManagerConfig;
         
        public GlobalVisualisationConfig GlobalVisualisationConfig;

        /// <summary>
        /// Addressable reference to the UI config; Preload resolves it into the UIConfig property
        /// below.
        /// </summary>
        [SerializeField]
        private AssetReferenceT<UIConfig> _uiConfig;
        /// <summary>
        /// Null until Preload completes successfully; callers must run Preload first.
        /// </summary>
        public UIConfig UIConfig { get; private set; }
        public UISpriteConfig UISpriteConfig;
        public UIScaleConfig UIScaleConfig;
        
        [SerializeField, FormerlySerializedAs("_activitySelectionConfig")]
        private AssetReferenceT<ActivitySelectionConfig> _activitySelectionConfig;
        public ActivitySelectionConfig ActivitySelectionConfig { get; private set; }
        
        [SerializeField, FormerlySerializedAs("_levelEditorConfig")]
        private AssetReferenceT<LevelEditorConfig> _levelEditorConfig;
        public LevelEditorConfig LevelEditorConfig { get; private set; }

        public GameModeFrontendConfig GameModeFrontendConfig;
        public GameModeRemixConfig GameModeRemixConfig;

        public LocalisedStringCodeRef LocalisedStringCodeRef;

        public MessageQueuePopupConfig GlobalMessagePopupConfig;

        public OnlineConfig OnlineConfig;
        public NewsConfig NewsConfig;
        public RoomTemplatesConfig RoomTemplatesConfig;
        public CharacterClusterMovementConfig CharacterClusterMovementConfig;
        
       [SerializeField, FormerlySerializedAs("_characterAppearanceConfig")]
       private AssetReferenceT<CharacterAppearanceConfig> _characterAppearanceConfig;
       public CharacterAppearanceConfig CharacterAppearanceConfig { get; private set; }
       
       public AdvisorCharacterConfig AdvisorCharacterConfig;
       public AdvisorSceneConfig AdvisorSceneConfig;
       
       public LightingManagerConfig LightingManagerConfig;
       public LightingConfig DefaultLightingConfig;

        /// <summary>
        /// The loading screen prefab GameApp loads before the first game mode.
        /// </summary>
        public AssetReferenceT<GameObject> LoadingScreenRef;

        public LoadingScreenConfig LoadingScreenConfig;
        public VideoSettingsConfig VideoSettingsConfig;
        public SeasonalContentConfig SeasonalContentConfig;

        /// <summary>
        /// Serialized by reference rather than by value, as a dictionary keyed by platform tag.
        /// </summary>
        [SerializeReference]
        private PlatformPerformanceConfigDictionary _platformPerformanceConfigs;
        /// <summary>
        /// Returns the entry for DebugPlatformTag when it is set, otherwise for the running
        /// platform's tag, and null when the dictionary has no entry for that tag.
        /// </summary>
        public PlatformPerformanceConfig PlatformPerformanceConfig =>
            _platformPerformanceConfigs.TryGetValue(DebugPlatformTag ?? Platform.Instance.PlatformTag, out var config) ? config : null;

        /// <summary>
        /// Leave null to use the real platform; set it to preview another platform's performance
        /// config.
        /// </summary>
        public PlatformTag? DebugPlatformTag { get; set; }
        
        public DLCConfig[] DLCConfigs;
        public UnlockableConfig[] UnlockableConfigs;
        public ConsumableRewardConfig[] ConsumableRewardConfigs;

        /// <summary>
        /// Assigned only after a successful Preload, so Unload releases nothing if loading failed
        /// or never ran.
        /// </summary>
        private AsyncOperationHandle<IList<Object>> _operationHandle;

        public MusicDefinition[] OutOfLevelPlaylist;

        /// <summary>
        /// The four asset references that Preload passes to Addressables as its keys.
        /// </summary>
        private IEnumerable Dependencies
        {
            get
            {
                yield return _uiConfig;
                yield return _activitySelectionConfig;
                yield return _levelEditorConfig;
                yield return _characterAppearanceConfig;
            }
        }

        /// <summary>
        /// Coroutine that must be run to completion before UIConfig, ActivitySelectionConfig,
        /// LevelEditorConfig or CharacterAppearanceConfig are read.
        /// </summary>
        public IEnumerator Preload()
        { 
            // Union merge mode returns every asset that matches any of the keys, so all four
            // references load in one operation.
            var operationHandle = Addressables.LoadAssetsAsync<Object>(Dependencies, null, Addressables.MergeMode.Union);
            // Polls once per frame until the batched load finishes.
            while (operationHandle.IsDone == false)
                yield return null;

            // On failure the properties are left unassigned and the handle is not stored.
            if (operationHandle.Status == AsyncOperationStatus.Failed)
            {
                Debug.LogError($"Failed to fully preload foundation config\n{operationHandle.OperationException}");
                yield break;
            }
            
            _operationHandle = operationHandle;

            // Assets come back untyped, so each is routed to its property by runtime type; an
            // asset matching none of the four types is ignored.
            foreach (Object asset in operationHandle.Result)
            {
                if (asset is UIConfig uiConfig)
                    UIConfig = uiConfig;
                else if (asset is ActivitySelectionConfig activitySelectionConfig)
                    ActivitySelectionConfig = activitySelectionConfig;
                else if (asset is LevelEditorConfig levelEditorConfig)
                    LevelEditorConfig = levelEditorConfig;
                else if (asset is CharacterAppearanceConfig characterAppearanceConfig)
                    CharacterAppearanceConfig = characterAppearanceConfig;
            }
        }

        /// <summary>
        /// Releases the batched load made by Preload; this is valid only when a handle was stored.
        /// </summary>
        public void Unload()
        {
            if (_operationHandle.IsValid())
                Addressables.Release(_operationHandle);
        }
    }
}
