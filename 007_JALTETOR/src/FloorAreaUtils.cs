namespace JALTETOR
{
    /// <summary>
    /// Floor area helpers for the tasks that look for a place to spawn or interact.
    /// </summary>
    public static class FloorAreaUtils
    {
        /// <summary>
        /// Whether a search avoids floor areas that hold items, requires them, or does not care.
        /// </summary>
        public enum Requirement
        {
            DontCare,
            Avoid,
            Require
        }
    }
}
