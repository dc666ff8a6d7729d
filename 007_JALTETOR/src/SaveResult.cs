namespace JALTETOR
{
    /// <summary> The outcome of a save-system file operation. </summary>
    public enum SaveResult
    {
        Success,
        Failed,
        NotEnoughSpace,
        NoAccess
    }
}
