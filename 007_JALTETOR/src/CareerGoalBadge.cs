using TMPro;
using UnityEngine;
using UnityEngine.UI;
using I2.Loc;

namespace JALTETOR 
{
    /// <summary>
    /// One rank's badge of a career goal: its status, and whether it shows as pinned.
    /// </summary>
    public class CareerGoalBadge
    {
        public CareerGoalBadgeStatus Status;
        public bool IsPinned;
    }

    public enum CareerGoalBadgeStatus
    {
        Incomplete,
        Completed,
        Claimed
    }
    
    /// <summary>
    /// None comes first so that a default value means no rank has been earned.
    /// </summary>
    public enum CareerGoalRank
    {
        None,
        Bronze,
        Silver,
        Gold
    }
}
