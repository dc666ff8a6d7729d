namespace JALTETOR
{
    /// <summary>
    /// The input actions of the mod browser UI.
    /// </summary>
    public class InputActions_ModIO_UI
    {
    }
}
