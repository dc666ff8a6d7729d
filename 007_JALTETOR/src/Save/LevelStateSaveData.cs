using System.Collections.Generic;

namespace JALTETOR.Save
{
    /// <summary>
    /// Per-level progress that is kept across playthroughs. It is held inside
    /// MetagameSaveData.Levels rather than in any single level save.
    /// </summary>
    public struct LevelStateSaveData
    {
        /// <summary>
        /// One record per level, identified by ID.
        /// </summary>
        public struct LevelStateData
        {
            public int ID;
            /// <summary>
            /// Whether the level is being played as a replay. This decides which of the two star
            /// rank fields below a result counts towards.
            /// </summary>
            public bool Replaying;
            public LevelStarRank StarRank;        // Best star rank achieved in any playthrough without Replaying flag.
            public LevelStarRank StarRankReplay;  // Best star rank achieved in any playthrough WITH Replaying flag.
            public LevelUnlockState LevelUnlockState;
            public bool CutsceneHasPlayed;
        }

        /// <summary>
        /// Can be null on a default-constructed struct, so code must allow for that before
        /// iterating.
        /// </summary>
        public List<LevelStateData> LevelStates;
    }
}
