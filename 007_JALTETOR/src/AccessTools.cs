namespace JALTETOR
{
    /// <summary>
    /// The game's accessibility tools, set up once the platform layer is in place.
    /// </summary>
    public static class AccessTools
    {
        public static bool Initialised { get; private set; }

        public static void Initialize()
        {
            Initialised = true;
        }
    }
}
