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

        public bool IsLoadingFromSaveData { get; set; }

        public bool SaveDataFinishedLoading { get; set; }

        public LevelType GetLevelType() => Type;
    }
}
