namespace JALTETOR
{
    /// <summary>
    /// A script a level runs, started by the level's graph tasks.
    /// </summary>
    public class LevelScript
    {
    }
}
