namespace JALTETOR
{
    /// <summary>
    /// The main menu scene's root: its services and its dialogs.
    /// </summary>
    public class MainMenu
    {
        public static MainMenu Instance { get; } = new MainMenu();

        public CoreServices CoreServices { get; } = new CoreServices();

        public Dialogs DialogController { get; } = new Dialogs();

        /// <summary> Shows message dialogs; keeps the one shown last. </summary>
        public class Dialogs
        {
            public DialogConfig Current { get; private set; }

            public DialogConfig ShowMessageDialog(DialogConfig config)
            {
                Current = config;
                return config;
            }
        }
    }
}
