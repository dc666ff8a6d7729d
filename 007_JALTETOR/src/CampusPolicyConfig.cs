/*
 * Defines the lower and upper bounds for campus policy values, plus the room and teacher
 * over-capacity percentages. Both percentage defaults are written as fractions: 0.15 and 1.
 */
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR 
{
    public class CampusPolicyConfig : ScriptableObjectWithID
    {
        [Tooltip("Percentage over capacity a room will accept students and teachers")]
        public float RoomOverCapacityPercent = 0.15f;

        [Tooltip("Percentage over capacity a room will accept teachers")]
        public float TeacherOverCapacityPercent = 1f;

        [Header("Policies")]
        public float MinStaffSalaryIncrease = 0f;
        public float MaxStaffSalaryIncrease = 50f;

        /// <summary>
        /// Both break-threshold bounds are negative, with the minimum (-50) below the maximum (-5).
        /// </summary>
        public float MinEnergyBreakThreshold = -50f;
        public float MaxEnergyBreakThreshold = -5f;

        public int MinAssignmentQueueWarningThreshold = 3;
        public int MaxAssignmentQueueWarningThreshold = 10;
    }
}
