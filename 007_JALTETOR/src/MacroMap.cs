namespace JALTETOR
{
    /// <summary>
    /// The large-scale map around the levels: its config, its generation and who owns it.
    /// </summary>
    public class MacroMap
    {
        public MetagameConfig Config;

        public GenerationComponent gen;

        // The generation the map starts managing when a meta level loads.
        public int GenInit;

        public int MapOwner { get; private set; }

        public bool IsShutdown { get; private set; }

        public GenerationComponent GenComponent() => gen;

        public void SetMapOwner(int owner) => MapOwner = owner;

        public void Shutdown() => IsShutdown = true;
    }
}
