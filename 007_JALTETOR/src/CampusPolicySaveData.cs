/*
 * Stores the campus policy values the player has chosen: salary increases, over-capacity percent,
 * break threshold, queue warning threshold and salary review timing.
 */
namespace JALTETOR
{
    public struct CampusPolicySaveData
    {
        public float[] SalaryPayIncrease;
        public float RoomOverCapacityPercent;
        public float BreakNeedThreshold;
        public int AssignmentQueueWarningThreshold;
        public ESalaryReviewTiming SalaryReviewTiming;

        /// <summary>
        /// A struct constructor must assign every field, so the salary array is set to null here
        /// explicitly. Any caller that reads SalaryPayIncrease needs to fill it first.
        /// </summary>
        public CampusPolicySaveData(ESalaryReviewTiming salaryReviewTiming, int assignmentQueueWarningThreshold, float breakNeedThreshold, float roomOverCapacityPercent)
        {
            SalaryPayIncrease = null;
            SalaryReviewTiming = salaryReviewTiming;
            AssignmentQueueWarningThreshold = assignmentQueueWarningThreshold;
            BreakNeedThreshold = breakNeedThreshold;
            RoomOverCapacityPercent = roomOverCapacityPercent;
        }
    }
}
