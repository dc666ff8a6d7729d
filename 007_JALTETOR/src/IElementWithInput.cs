namespace JALTETOR
{
    /// <summary>
    /// Implemented by UI elements that poll their own input when asked.
    /// </summary>
    public interface IElementWithInput
    {
        void UpdateInput();
    }
}
