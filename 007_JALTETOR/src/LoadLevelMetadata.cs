namespace JALTETOR
{
    /// <summary>
    /// What is known about a level save before it is loaded.
    /// </summary>
    public struct LoadLevelMetadata
    {
    }
}
