namespace JALTETOR
{
    /// <summary> The game's input actions, as shown in prompts. </summary>
    public enum ControlKey
    {
        UIDefaultOK,
    }
}
