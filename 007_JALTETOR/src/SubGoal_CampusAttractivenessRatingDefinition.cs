/*
 * Serializable settings for a campus attractiveness sub-goal: a target percent, a less-than or
 * more-than comparison, a relative flag, a keep-running flag and a localised description.
 */
using System;
using BELLENO.Core.Localisation;

namespace JALTETOR
{
    [Serializable]
    public class SubGoal_CampusAttractivenessRatingDefinition : SubGoalDefinition
    {
        /// <summary>
        /// The explicit integers are what serialized data stores, so reordering the members keeps
        /// old data pointing at the right comparison.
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

        public override bool KeepRunningIfComplete => default(bool);

        public override ISubGoal CreateSubGoal()
        {
            return null;
        }
    }
}
