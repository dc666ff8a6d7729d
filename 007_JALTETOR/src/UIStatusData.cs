namespace JALTETOR
{
    /// <summary>
    /// Which parts of the UI are active: the pause menu, and the app-wide flags.
    /// </summary>
    public static class UIStatusData
    {
        public class Status
        {
            public bool isActive;
        }

        public class GlobalStatus
        {
            public bool isQuittingGame;
        }

        public static Status GamePause { get; } = new Status();

        public static GlobalStatus GlobalUIStatus { get; } = new GlobalStatus();
    }
}
