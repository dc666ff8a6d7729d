namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Where an entity variable lives: in the graph's own buffer, or among the global variables.
    /// </summary>
    public enum EntityVariableType
    {
        Local,
        Global,
    }
}
