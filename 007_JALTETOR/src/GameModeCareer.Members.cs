using System.Collections;
using BELLENO.Core;
using UnityEngine;

namespace JALTETOR
{
    public partial class GameModeCareer
    {
        // The systems of the active world, and the options this mode was started with.
        private GameSystems gameSystems => BELLENO.Core.World.Active?.GameSystems;

        private readonly GameModeOptions options = new GameModeOptions();

        private UserProfile userProfile => gameSystems.UserProfile;

        private IEnumerator CreateModsManager()
        {
            ModsManager = new ModsManager();
            yield break;
        }

        /// <summary>
        /// A map can load only when a map scene is named, by the metagame config or by Config.
        /// </summary>
        private bool IsValidMapLoaded() => !string.IsNullOrEmpty(MetagameMapSceneName);

        private void ShowModsOutmatchedPrompt()
        {
            Debug.LogWarning("The installed mods do not match the mods of this game.");
        }

        private void SaveGameProgress()
        {
            _levelManager?.QuickSave();
            userProfile?.NotifySaveComplete();
        }

        private void SaveBadgeProgress() => SaveGameProgress();

        /// <summary>
        /// Loads the current level again, from its start.
        /// </summary>
        private void RestartLevel()
        {
            _currentLevelLoadMode = LevelLoadMode.Restart;
            GameManager.Instance.StartCoroutine(TransitionToLoadedLevelCoroutine(true));
        }

        /// <summary>
        /// Called once the pause menu has hidden: leaves the level for the metagame map.
        /// </summary>
        private void LoadMapFromLevel()
        {
            gameSystems.PauseMenu.OnHidden.RemoveListener(LoadMapFromLevel);
            GameManager.Instance.StartCoroutine(TransitionToMetagameMapCoroutine(true, true, true));
        }

        private void ToggleHUDNotificationDisplay(bool value, bool skipAnimation)
        {
            gameSystems.HUDManager?.SetHUDVisibility(value);
        }

        private void PushPromptToUIDialogsSystem(GPrompt prompt, PopUpInteractionCheckpointRegularData data, GPrompt.ResponseEvent responseEvent)
        {
            gameSystems.UIDialogsSystem.PushDialog(prompt.Name, data, response => responseEvent(response));
        }
    }
}
