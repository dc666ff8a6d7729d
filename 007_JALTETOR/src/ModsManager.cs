namespace JALTETOR
{
    /// <summary>
    /// Keeps the mods that a moddable game mode loads.
    /// </summary>
    public class ModsManager
    {
        public ModsManagerConfig Config;

        /// <summary> Raised when the installed mods do not match those a game needs. </summary>
        public event System.Action notifyModsOutmatched;
    }
}
