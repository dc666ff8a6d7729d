namespace JALTETOR
{
    /// <summary>
    /// State shared by every platform layer: the intent (such as a deep link) the game was started with.
    /// </summary>
    public static class PlatformShared
    {
        public static string intent;
    }
}
