using BELLENO.Core.Logging;

namespace JALTETOR
{
    /// <summary>
    /// The game's log channels.
    /// </summary>
    public static class LogCategories
    {
        /// <summary>
        /// Each channel is created once, when the class is first used, and is then shared by every
        /// caller.
        /// </summary>
        public static readonly LogChannel Bookworm = new LogChannel("Bookworm");

        public static readonly LogChannel CampusEvents = new LogChannel("CampusEvents");

        public static readonly LogChannel Definitions = new LogChannel("Definitions");
    }
}
