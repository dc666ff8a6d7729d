using System;

namespace JALTETOR
{
    [Serializable]
    public class SubGoal_AchievePassRateDefinition : SubGoalDefinition
    {
        public override bool KeepRunningIfComplete => false;

        /// <summary>
        /// Each call builds a new sub-goal bound to this definition.
        /// </summary>
        public override ISubGoal CreateSubGoal() => new SubGoal_AchievePassRate(this);
    }
}
