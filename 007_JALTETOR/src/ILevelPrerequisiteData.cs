namespace JALTETOR
{
    /// <summary>
    /// A condition checked against the metagame before a level is available.
    /// </summary>
    public interface ILevelPrerequisiteData
    {
        bool IsSatisfied(Metagame metagame);

        /// <summary> The level that must be completed (for a level prerequisite). </summary>
        string LevelName { get; }

        /// <summary> The text telling the player what is required. </summary>
        string Requirements { get; }
    }
}
