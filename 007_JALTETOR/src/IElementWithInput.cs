namespace JALTETOR
{
    /// <summary>
    /// Implemented by UI elements that poll their own input when asked.
    /// </summary>
    public interface IElementWithInput
    {
        void UpdateInput();

        void GainFocus(bool hasFocus);

        void SetSelectedVisuals(bool selected);

        /// <summary>
        /// The text the element edits; null when it has none.
        /// </summary>
        string GetText();
    }
}
