using System.Collections;

namespace JALTETOR
{
    // The career's levels: made from the career config, numbered by their place in it. The level game mode's
    // manager is made from that mode's config instead.
    public partial class LevelManager
    {
        private readonly AssetReferenceLevelConfig[] _careerLevels;

        public LevelManager(GameModeCareerConfig config)
        {
            _careerLevels = config.Levels;
        }

        // The save the level game mode's level loads from (null for a new game).
        private readonly JALTETOR.Save.SaveFileHeader _saveFile;

        public LevelManager(LevelGameModeConfig config)
        {
            _saveFile = config.SaveFile;
            EventBus.AddListener<RequestRestartLevelEvent>(OnRequestRestartLevelEvent);
        }

        public bool LevelKnown => _level != null && _level != Level.Invalid;

        // Whether a level has been started since this manager was made.
        public bool HasMetalLevelStarted { get; private set; }

        /// <summary>
        /// One-based number of the current level in the career's levels; 0 when it is none of them.
        /// </summary>
        public int GetLevelNumber()
        {
            if (_careerLevels == null || _level?.Config == null)
                return 0;
            for (int i = 0; i < _careerLevels.Length; i++)
                if (_careerLevels[i]?.Level.Value == _level.Config)
                    return i + 1;
            return 0;
        }

        public IEnumerator InitialiseMapStage(LevelConfig levelConfig, LevelLoadMode levelLoadMode)
        {
            _level = new Level { Config = levelConfig };
            HasMetalLevelStarted = true;
            yield break;
        }

        public void AbandonCurrentLevel() => _level = null;
    }
}
