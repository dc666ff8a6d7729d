using BELLENO.Core;

namespace JALTETOR
{
    /// <summary>
    /// Progress for one campaign level; replays keep their own star rank apart from the first
    /// result.
    /// </summary>
    public class MetagameLevelState
    {
        public bool Replaying;

        public LevelUnlockState UnlockState;
        public LevelStarRank StarRank;
        public LevelStarRank StarRankReplay;

        public bool CutsceneHasPlayed;

        /// <summary> The state given for a level that has none. </summary>
        public static readonly MetagameLevelState Invalid = new MetagameLevelState();
    }
}
