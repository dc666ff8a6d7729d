namespace JALTETOR
{
    /// <summary>
    /// The screens a message can be shown on.
    /// </summary>
    public enum UIType
    {
        MessageQueue,
        MiniPauseMenu,
    }
}
