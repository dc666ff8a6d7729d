using System;
using System.Linq;
using BELLENO.Core;
using BELLENO.Core.VersionNumbering;

namespace JALTETOR
{
    /// <summary>
    /// Identifies one playthrough of a level and ties it to the career playthrough that was active
    /// when it began.
    /// </summary>
    public class LevelPlaythroughHistory
    {
        /// <summary>
        /// When the playthrough was started.
        /// </summary>
        public DateTime DatePlaythroughStarted;

        /// <summary>
        /// The game version with which the playthrough was started.
        /// </summary>
        /// <value></value>
        public VersionNumber VersionPlaythroughStarted;

        /// <summary>
        /// The ID of the unique playthrough.
        /// </summary>
        /// <value></value>
        public int LevelPlaythroughID;

        /// <summary>
        /// The ID of the career playthrough when this playthrough was started.
        /// </summary>
        /// <value></value>
        public int CareerPlaythroughIDPlaythroughStarted;

        /// <summary>
        /// Create a new playthrough.
        /// </summary>
        /// <param name="careerPlaythroughHistory">The current career playthrough.</param>
        /// <returns></returns>
        public static LevelPlaythroughHistory CreateNew(CareerPlaythroughHistory careerPlaythroughHistory)
        {
            // Returns null, so callers get no playthrough object and must handle that.
            return default;
        }

        /// <summary>
        /// Save the playthrough to the given save data.
        /// </summary>
        /// <param name="saveData"></param>
        public static void Save(LevelPlaythroughHistory playthroughHistory, ref LevelPlaythroughHistorySaveData saveData)
        {
        }

        /// <summary>
        /// Create from save data.
        /// </summary>
        /// <param name="saveData"></param>
        /// <returns></returns>
        public static LevelPlaythroughHistory CreateFromSaveData(in LevelPlaythroughHistorySaveData saveData)
        {
            // Returns null, so callers must handle a missing playthrough after loading.
            return default;
        }
    }
}
