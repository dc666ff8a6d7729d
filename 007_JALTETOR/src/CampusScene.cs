namespace JALTETOR
{
    /// <summary>
    /// The campus scene that is loaded now, with the input actions it reads.
    /// </summary>
    public class CampusScene
    {
        public static CampusScene Current { get; private set; }

        public InputActions InputActions { get; } = new InputActions();

        public CampusScene()
        {
            Current = this;
        }
    }
}
