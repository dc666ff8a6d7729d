namespace JALTETOR
{
    /// <summary>
    /// The state of the game's start: whether it is done, and the game installation it set up.
    /// </summary>
    public static class ExecuteGroup
    {
        public static bool initDone;

        public static GameInstallation CurrentGameInstallation;
    }
}
