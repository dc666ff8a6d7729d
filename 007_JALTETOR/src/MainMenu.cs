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

        /// <summary>
        /// Shows message dialogs in the game's message popups, the button answering with the
        /// dialog's action; keeps the one shown last.
        /// </summary>
        public class Dialogs
        {
            public DialogConfig Current { get; private set; }

            public DialogConfig ShowMessageDialog(DialogConfig config)
            {
                Current = config;
                GameApp.Instance.MessageQueue.ShowMessage(new MessageData(config.Prompt), _ => config.ButtonAction?.Invoke(0));
                return config;
            }
        }
    }
}
