namespace JALTETOR
{
    /// <summary>
    /// Game-wide settings: the level number from which levels are meta levels.
    /// </summary>
    public class GameConfiguration
    {
        public int MetaLevel;
    }
}
