using System;
using JALTETOR.Save;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace JALTETOR
{
    /// <summary>
    /// The front end (main menu) UI that opens the load, save and new game screens.
    /// </summary>
    public partial class FrontendUI : MonoBehaviour
    {
        /// <summary> The screen the front end shows now. </summary>
        public object currentState { get; set; }

        /// <summary> The command the front end runs when it next returns to the game. </summary>
        public FrontendGoToDirectDLCStackCommand Command { get; private set; }

        /// <summary> The screen of the save slots, which the start screen goes on to. </summary>
        [SerializeField]
        private FrontendUILoadScreen _loadScreen;

        /// <summary> The level select a new game opens. </summary>
        [SerializeField]
        private MetagameLevelSelect _levelSelect;

        /// <summary>
        /// Set once the shell has asked for the title's level, which is the front end itself.
        /// </summary>
        private bool _titleLevelLoaded;

        public void SetCommand(FrontendGoToDirectDLCStackCommand command)
        {
            Command = command;
        }

        private void Awake()
        {
            Event.Shell.AsyncLevelLoad.Request.Sent += OnLevelLoadRequest;
            InstanceFinder.EventSystem.Handlers.Add(OnTransition);
        }

        private void OnDestroy()
        {
            Event.Shell.AsyncLevelLoad.Request.Sent -= OnLevelLoadRequest;
            InstanceFinder.EventSystem.Handlers.Remove(OnTransition);
        }

        /// <summary>
        /// The title's level is the front end, loaded with the first scene, so its request loads no
        /// scene (none has that name) and the front end stays.
        /// </summary>
        private void OnLevelLoadRequest(Event.Shell.AsyncLevelLoad.Request request)
        {
            if (request.LevelLabel == BELLENOSceneManager.Title)
                _titleLevelLoaded = true;
        }

        /// <summary>
        /// The start screen's transition, once the title's level is loaded: the start screen closes
        /// and the save slots open. Any other action is not this menu's.
        /// </summary>
        private bool OnTransition(object action)
        {
            if (!(action is TransitionStateChangeAction transition) || transition.IsQuitting || !_titleLevelLoaded
                || !(transition.From is FrontendUIStartScreen startScreen))
                return false;

            startScreen.gameObject.SetActive(false);
            _loadScreen.OpenMenu(this, GameApp.Instance.SaveSystem, ContinueSaveSlot, DeleteSaveSlot);
            currentState = _loadScreen;
            return true;
        }

        /// <summary>
        /// Continues the saved game in the slot: saves go to that slot and its latest save is loaded.
        /// </summary>
        private void ContinueSaveSlot(int saveSlot)
        {
            GameApp.Instance.SaveSystem.CurrentSlotGuid = SaveSystem.GetAllSlotGuids(StoryProgression.StorySaveName)[saveSlot];
            _loadScreen.CloseMenu();
            currentState = null;
            GameApp.Instance.QuickLoad();
        }

        /// <summary>
        /// Removes the slot's save, as the overwrite screen removes the slot it takes over, and shows
        /// the slots again.
        /// </summary>
        private void DeleteSaveSlot(int saveSlot)
        {
            var saveGuid = SaveSystem.GetAllSlotGuids(StoryProgression.StorySaveName)[saveSlot];
            SaveSystem.RemoveSaveSlot(StoryProgression.StorySaveName, SaveSystem.SaveLocation.Local, new[] { saveGuid });
            _loadScreen.RefreshSlots(GameApp.Instance.SaveSystem, ContinueSaveSlot, DeleteSaveSlot);
        }

        /// <summary>
        /// Starts a new career, saved in a new slot, and opens the level select on its levels, those
        /// of the front end's metagame config.
        /// </summary>
        public void OpenNewGame(int saveSlot)
        {
            GameApp.Instance.SaveSystem.CurrentSlotGuid = Guid.NewGuid();
            var metagameConfig = GameApp.Instance.Config.GameModeFrontendConfig.MetagameConfig;
            Metagame.Create(metagameConfig, Array.Empty<LevelConfig>(), forceNewCareer: true, enableCareerGoals: true, out _);

            _loadScreen.CloseMenu();
            _levelSelect.Setup(metagameConfig.Levels, GameApp.Instance.SaveSystem, LoadLevel);
            currentState = _levelSelect;
        }

        /// <summary>
        /// Starts a new game in the level: its full config, the prefab its reference names, is loaded,
        /// then the level's game mode is entered with it as GameApp.QuickLoadRoutine ends.
        /// </summary>
        private void LoadLevel(LevelLiteConfig level, LevelLoadMode loadMode)
        {
            Addressables.LoadAssetAsync<GameObject>(level.LevelConfigReference).Completed += handle =>
            {
                if (handle.Status != AsyncOperationStatus.Succeeded)
                {
                    Debug.LogError($"The level {level.AddressableAssetName} could not be loaded: {handle.OperationException?.Message}");
                    return;
                }

                var levelConfig = handle.Result.GetComponent<LevelConfig>();
                levelConfig.RuntimeKey = level.LevelConfigReference.RuntimeKey;
                _levelSelect.CloseMenu();
                currentState = null;

                GameApp.Instance.SetGameMode(new LevelGameModeConfig());
                GameUtils.SetupNewLevel(null, levelConfig);
                GameApp.Instance.SetRichPresence_InLevel(levelConfig);
            };
        }
    }
}
