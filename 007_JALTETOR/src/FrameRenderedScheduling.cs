namespace JALTETOR
{
    /// <summary> Counts the pages that use frame-rendered scheduling (debug builds only). </summary>
    public static class FrameRenderedScheduling
    {
        private static int _users;

        public static void Initialize() => _users++;

        public static void Finalize() => _users--;
    }
}
