namespace JALTETOR
{
    /// <summary>
    /// Applies the player's input binding options to the game's input actions.
    /// GameApp creates it at start and applies it once the preferences are loaded.
    /// </summary>
    public class LocalisedInputActions
    {
        public static LocalisedInputActions CreateHandler() => new LocalisedInputActions();

        /// <summary>
        /// The settings-menu preferences (Preferences.json), which hold the binding overrides.
        /// </summary>
        public Preferences Options { get; private set; }

        /// <summary>
        /// Loads the settings-menu preferences, or makes and writes them with the platform's language.
        /// </summary>
        public void SetupOptions()
        {
            Options = Preferences.LoadOrCreateNew(ActiveLanguageSettings.GetPlatformRecommendedLanguage());
        }

        /// <summary>
        /// Sets the stored binding overrides on the game's input actions, once they exist; until
        /// then the overrides stay pending.
        /// </summary>
        public void ApplyActionBindings()
        {
            InputActions inputActions = GameApp.Instance != null ? GameApp.Instance.InputActions : null;
            if (Options != null && inputActions != null)
                Options.Control.ApplyBindings(inputActions);
        }
    }
}
