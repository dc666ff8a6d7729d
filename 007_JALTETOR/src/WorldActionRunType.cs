namespace JALTETOR
{
    /// <summary> How a world action runs: beside the others. </summary>
    public enum WorldActionRunType
    {
        Concurrent,
    }
}
