namespace JALTETOR
{
    /// <summary>
    /// The kinds of partition a floor is laid out in.
    /// </summary>
    public enum PartitionKind
    {
        None,
        KingsThrone
    }
}
