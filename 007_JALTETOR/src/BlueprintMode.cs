namespace JALTETOR
{
    /// <summary>
    /// The campus's input mode.
    /// </summary>
    public enum BlueprintMode
    {
        NONE,
        PLACING_ITEM
    }
}
