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

        /// <summary> The resolver the level's objects are made with. </summary>
        public static DependencyResolver DependencyResolver { get; } = new DependencyResolver();

        public LevelType Type;

        public LevelConfig Config { get; set; }

        /// <summary> The generation logic the level took over from the map (LoadLevelGenLogic). </summary>
        public GenerationComponent GenLogic { get; private set; }

        public void LoadLevelGenLogic(GenerationComponent gen) => GenLogic = gen;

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

            /// <summary> The level's objectives by id. </summary>
            public System.Collections.Generic.Dictionary<int, LevelObjective> ById = new System.Collections.Generic.Dictionary<int, LevelObjective>();

            /// <summary> The objective of the id, or null. </summary>
            public LevelObjective Get(int id) => ById.TryGetValue(id, out LevelObjective objective) ? objective : null;

            /// <summary> The first objective that can be selected and that the test accepts, or null. </summary>
            public LevelObjective GetSelectableObjective(System.Func<LevelObjective, bool> test)
            {
                foreach (LevelObjective objective in ById.Values)
                {
                    if (objective != null && objective.SelectableCategory != ObjectiveCategory.None && test(objective))
                        return objective;
                }
                return null;
            }

            /// <summary> The owner key of the pins that objectives of type T make. </summary>
            public System.Type PinningOwner<T>() => typeof(T);

            /// <summary> Whether an objective of the category is pinned; no pins are kept. </summary>
            public bool IsPinned(ObjectiveCategory category) => false;

            /// <summary> Whether the objective is pinned; no pins are kept. </summary>
            public bool IsPinned(LevelObjective objective) => false;
        }

        /// <summary> The name the campus is saved under: its level config's name. </summary>
        public string CampusSaveName() => Config != null ? Config.name : "";

        /// <summary> The level's name: its level config's name. </summary>
        public string name => Config != null ? Config.name : "";
    }
}
