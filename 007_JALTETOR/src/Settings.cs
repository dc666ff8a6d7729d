namespace JALTETOR
{
    /// <summary>
    /// The build's fixed settings: the platform it runs on and its cheats.
    /// </summary>
    public static class Settings
    {
        public static PlatformIDs PlatformID => PlatformIDs.standalone;

        public static class Cheats
        {
            /// <summary>
            /// Developer mode is off and cannot be turned on, so content locks stay in force.
            /// </summary>
            public static bool DevMode => false;
        }
    }
}
