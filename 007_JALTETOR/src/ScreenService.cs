namespace JALTETOR
{
    /// <summary>
    /// Opens full screens by name.
    /// </summary>
    public class ScreenService
    {
        /// <summary> The name of the screen last opened, or null. </summary>
        public string CurrentScreen { get; private set; }

        public void OpenScreen(string screenName)
        {
            CurrentScreen = screenName;
        }
    }
}
