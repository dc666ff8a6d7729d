namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Which object an intermediate node search finds.
    /// </summary>
    public enum IntermediateSearch
    {
        CurrentObject = 0,
    }
}
