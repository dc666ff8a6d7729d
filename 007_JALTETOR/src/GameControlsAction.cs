namespace JALTETOR
{
    /// <summary>
    /// The context a control is read in; the default reads the control's own binding.
    /// </summary>
    public struct GameControlsAction
    {
    }
}
