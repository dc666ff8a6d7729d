namespace JALTETOR
{
    /// <summary>
    /// A prompt the player answers by choosing one of its buttons.
    /// </summary>
    public class GPrompt
    {
        public delegate bool ResponseEvent(int response);

        public string Name;
    }
}
