namespace JALTETOR
{
    /// <summary>
    /// The categories an objective can be selected and pinned under.
    /// </summary>
    public enum ObjectiveCategory
    {
        None,
        Room,
        Weakness
    }
}
