namespace JALTETOR
{
    /// <summary>
    /// The nest of the building tutorial.
    /// </summary>
    public class BuildNestTutorial
    {
    }
}
