namespace JALTETOR
{
    /// <summary>
    /// The UI element that has the player's focus.
    /// </summary>
    public class FocusManager
    {
        public static FocusManager Instance { get; } = new FocusManager();

        public object CurrentFocus { get; private set; }

        public void SetFocusedElement(object element)
        {
            CurrentFocus = element;
        }
    }
}
