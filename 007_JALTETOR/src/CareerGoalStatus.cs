using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR 
{
    public enum CareerGoalStatus
    {
        /// <summary>
        /// A goal starts hidden and then moves on to InProgress.
        /// </summary>
        Undiscovered,
        InProgress,
        Completed,

        // Flag bits, kept clear of the three plain states above. Each per-rank flag takes one bit
        // per rank, starting at the first rank's bit.
        FlagInactive = 1 << 3,
        FlagDiscovered = 1 << 4,
        FlagSkipActivation = 1 << 5,
        FlagSkipDiscovery = 1 << 6,
        FlagSingleRankComplete = 1 << 8,
        FlagSingleRankClaimed = 1 << 11,
        AllClaimableStatusFlags = FlagSingleRankComplete * 7,
        AllClaimedFlags = FlagSingleRankClaimed * 7,
    }

    public static class CareerGoalStatusExtensions
    {
        /// <summary>
        /// A goal is active once it is no longer flagged inactive.
        /// </summary>
        public static bool Active(this CareerGoalStatus status) => (status & CareerGoalStatus.FlagInactive) == 0;
    }
}
