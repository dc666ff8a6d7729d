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
        Completed
    }
}
