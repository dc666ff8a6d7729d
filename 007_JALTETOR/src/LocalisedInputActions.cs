namespace JALTETOR
{
    /// <summary>
    /// Applies the player's per-language input binding options to the game's input actions.
    /// GameApp creates it at start and applies it once the preferences are loaded.
    /// </summary>
    public class LocalisedInputActions
    {
        public static LocalisedInputActions CreateHandler() => new LocalisedInputActions();

        public void SetupOptions()
        {
        }

        public void ApplyActionBindings()
        {
        }
    }
}
