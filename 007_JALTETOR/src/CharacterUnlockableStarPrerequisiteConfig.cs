namespace JALTETOR
{
    /// <summary>
    /// A level prerequisite met by stars of relationship with the level's talkable characters.
    /// The level select counts the stars from the save; the metagame holds no relationships.
    /// </summary>
    public class CharacterUnlockableStarPrerequisiteConfig : ILevelPrerequisiteData
    {
        public string LevelName { get; set; }
        public string Requirements { get; set; }
        /// <summary> The address of the card's background sprite (none when empty). </summary>
        public string BackgroundImage;
        public int StarsRequired;

        public bool IsSatisfied(Metagame metagame) => StarsRequired <= 0;
    }
}
