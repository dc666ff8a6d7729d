using System.Collections;
using BELLENO.Core;

namespace JALTETOR
{
    /// <summary>
    /// The game mode of playing a level, which LevelGameModeConfig loads: its LevelManager loads the level
    /// recorded on the config (GameUtils.SetupNewLevel), and is destroyed when the mode ends.
    /// </summary>
    public class GameModeLevel : GameMode
    {
        private LevelManager _levelManager;

        public override IEnumerator Load()
        {
            var config = (LevelGameModeConfig)GameModeConfig;
            _levelManager = new LevelManager(config);
            yield return _levelManager.LoadAndTransitionToLevelCoroutine(config.LevelConfig, LevelLoadMode.StartOrContinue, ELoadingScreenRequest.None, true);
        }

        public override void OnDestroy()
        {
            _levelManager?.Destroy();
            _levelManager = null;
        }
    }
}
