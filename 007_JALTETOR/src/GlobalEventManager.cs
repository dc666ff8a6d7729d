namespace JALTETOR
{
    /// <summary>
    /// Game-wide UI events.
    /// </summary>
    public class GlobalEventManager
    {
        public static GlobalEventManager Instance { get; } = new GlobalEventManager();

        /// <summary> Set when a popup has just been opened, until the next frame's UI reads it. </summary>
        public bool PopupRecentlyOpened { get; set; }

        public void OpenPopupRecentlyFinished() => PopupRecentlyOpened = true;
    }
}
