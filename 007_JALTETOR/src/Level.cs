namespace JALTETOR
{
    /// <summary>
    /// A loaded level of the game (a campus or a story level) and where its loading from save data
    /// stands.
    /// </summary>
    public class Level
    {
        public enum LevelType
        {
            campus,
            story
        }

        public static readonly Level Invalid = new Level();

        public LevelType Type;

        public LevelConfig Config { get; set; }

        /// <summary>
        /// The metagame (the career between levels) the level is played in.
        /// </summary>
        public Metagame Metagame { get; set; }

        public bool IsLoadingFromSaveData { get; set; }

        public bool SaveDataFinishedLoading { get; set; }

        /// <summary>
        /// Whether blueprints of this level may hold doors.
        /// </summary>
        public bool DoorsAllowed { get; set; }

        public bool AreDoorsAllowed() => DoorsAllowed;

        public LevelType GetLevelType() => Type;

        /// <summary>
        /// The level's numeric key; 0 when it has none and is known by its content path.
        /// </summary>
        public int LevelBaseKey;

        public LevelKey Key = new LevelKey();

        public LevelObjectives Objectives = new LevelObjectives();

        /// <summary>
        /// The name the campus of the level goes by.
        /// </summary>
        public string Identity;

        /// <summary>
        /// Where the level's content is loaded from.
        /// </summary>
        public class LevelKey
        {
            public string contentPath = string.Empty;
        }

        /// <summary>
        /// The goals the level is rated by.
        /// </summary>
        public class LevelObjectives
        {
            public ISubGoal OneStarGoal;
        }
    }
}
