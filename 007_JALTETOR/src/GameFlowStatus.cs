using System;

namespace JALTETOR
{
    /// <summary>
    /// Where the game's flow stands: the stages reached and which kind of pause holds it.
    /// </summary>
    public class GameFlowStatus
    {
        [Flags]
        public enum GameFlowStatusTag
        {
            None = 0,
            WorldFullyLoaded = 1 << 0,
            Initialized = 1 << 1
        }

        public GameFlowStatusTag Tags;

        public bool PausedByTimeTravel;
        public bool Paused;
        public bool PausedByPopup;
        public bool PausedByAutoSave;
        public bool PausedByChrono;

        /// <summary> Whether any tag is set besides those given. </summary>
        public bool HasTagsOtherThan(GameFlowStatusTag tags) => (Tags & ~tags) != 0;

        public bool IsPausedByTimeTravel() => PausedByTimeTravel;
        public bool IsPaused() => Paused;
        public bool IsPausedByPopup() => PausedByPopup;
        public bool IsPausedByAutoSave() => PausedByAutoSave;
        public bool IsPausedByChrono() => PausedByChrono;
    }
}
