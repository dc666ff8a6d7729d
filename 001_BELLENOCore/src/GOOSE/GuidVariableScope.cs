namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// The scope a global variable is looked up in.
    /// </summary>
    public enum GuidVariableScope
    {
        Global,
        Room,
    }
}
