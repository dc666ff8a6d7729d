namespace JALTETOR
{
    /// <summary>
    /// Outcome of an online operation.
    /// </summary>
    public enum OnlineResult
    {
        Success,
        FailFormat,
    }
}
