namespace JALTETOR
{
    /// <summary>
    /// A player's data file kept by the online service.
    /// </summary>
    public abstract class BaseOnlineDataFile
    {
    }
}
