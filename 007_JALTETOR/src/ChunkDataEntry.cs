namespace JALTETOR
{
    /// <summary>
    /// The data of the chunk a floor area's visuals sit in.
    /// </summary>
    public class ChunkDataEntry
    {
    }
}
