namespace JALTETOR
{
    /// <summary>
    /// The kinds of message a message screen shows.
    /// </summary>
    public static class MessageUI
    {
        public enum EMessageType
        {
            OptionAccept
        }
    }
}
