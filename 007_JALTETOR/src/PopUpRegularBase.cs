namespace JALTETOR
{
    /// <summary>
    /// A pop-up with regular buttons.
    /// </summary>
    public class PopUpRegularBase
    {
        public enum ButtonPresses
        {
            First,
            Second,
        }
    }
}
