namespace JALTETOR
{
    /// <summary>
    /// The buttons a message popup offers.
    /// </summary>
    public enum MessageTypes
    {
        ConfirmCancel,
    }
}
