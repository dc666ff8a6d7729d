/*
 * Serializable settings for a campus maintenance sub-goal: a target percent compared less-than or
 * more-than, a relative flag, a keep-running flag, a litter flag and a description.
 */
using System;
using BELLENO.Core.Localisation;

namespace JALTETOR
{
    [Serializable]
    public class SubGoal_CampusMaintenanceDefinition : SubGoalDefinition
    {
        /// <summary>
        /// The fixed integer values are what get serialized, so renumbering these members would
        /// change how existing data reads back.
        /// </summary>
        public enum EComparison
        {
            LessThan = 0,
            MoreThan = 1,
        }

        public bool IsRelative;

        public int TargetPercent;

        public EComparison Comparison;

        public LocalisedString Description;

        public bool KeepRunning;

        public bool IncludeLitter;

        public override bool KeepRunningIfComplete => default(bool);

        public override ISubGoal CreateSubGoal()
        {
            return null;
        }
    }
}
