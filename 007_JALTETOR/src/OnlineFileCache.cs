namespace JALTETOR
{
    /// <summary>
    /// Online data files by file name.
    /// </summary>
    public class OnlineFileCache<T>
    {
    }
}
