namespace JALTETOR
{
    /// <summary>
    /// Runs the research projects of the level.
    /// </summary>
    public class ResearchManager
    {
    }
}
