using BELLENO.Core.Grid;

namespace JALTETOR
{
    /// <summary>
    /// The campus being played, reached through Instance (or Get()) while one exists, with the data
    /// it keeps for the whole run.
    /// </summary>
    public class Campus
    {
        /// <summary>
        /// The width and depth of one block (tile) of the campus grid, in world units.
        /// </summary>
        public const float BlockWidth = GridCoord.CellSize;
        public const float BlockHeight = GridCoord.CellSize;

        public static Campus Instance { get; private set; }

        public static bool HasInstance => Instance != null;

        public static Campus Get() => Instance;

        public readonly CampusPersistentData PersistentData = new CampusPersistentData();

        public readonly ResearchProgresses ResearchProgresses = new ResearchProgresses();

        public readonly System.Collections.Generic.Dictionary<int, GameItemInstance> GameContents = new System.Collections.Generic.Dictionary<int, GameItemInstance>();

        public readonly AssessmentsState Assessments = new AssessmentsState();

        public readonly XYFieldMap FieldMap = new XYFieldMap();

        public readonly PlayableSettings Playable = new PlayableSettings();

        /// <summary>
        /// The rules of the campus being played.
        /// </summary>
        public class PlayableSettings
        {
            public float MaxMark = 100f;
        }

        public Campus()
        {
            Instance = this;
        }

        public void Destroy()
        {
            if (Instance == this)
            {
                Instance = null;
            }
        }
    }
}
