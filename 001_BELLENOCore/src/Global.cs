using System.Collections.Generic;

namespace BELLENO
{
    /// <summary>
    /// State shared by the whole program.
    /// </summary>
    public class Global
    {
        public static Global Instance { get; } = new Global();

        /// <summary>
        /// The channel each dialog ID plays on, by dialog ID.
        /// </summary>
        public Dictionary<int, int> DialogIdChannelMap { get; } = new Dictionary<int, int>();
    }
}
