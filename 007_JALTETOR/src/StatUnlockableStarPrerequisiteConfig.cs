namespace JALTETOR
{
    /// <summary>
    /// A level prerequisite met by stars of a saved stat: the stat scaled from 0..MaxValue to
    /// 0..4 stars. The level select reads the stat from the save.
    /// </summary>
    public class StatUnlockableStarPrerequisiteConfig : ILevelPrerequisiteData
    {
        public string LevelName { get; set; }
        public string Requirements { get; set; }
        /// <summary> The address of the card's background sprite (none when empty). </summary>
        public string BackgroundImage;
        /// <summary> The stat's name; saves key stats by its hash. </summary>
        public string StatName;
        public float MaxValue;
        public int StarsRequired;

        public bool IsSatisfied(Metagame metagame) => StarsRequired <= 0;
    }
}
