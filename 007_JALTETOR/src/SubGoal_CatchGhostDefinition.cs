/*
 * Serializable settings for a ghost-catching sub-goal, holding only a target count and a localised
 * description.
 */
using System;
using BELLENO.Core.Localisation;

namespace JALTETOR
{
    [Serializable]
    public class SubGoal_CatchGhostDefinition : SubGoalDefinition
    {
        public LocalisedString Description;

        public int TargetCount;

        public override bool KeepRunningIfComplete => default(bool);

        public override ISubGoal CreateSubGoal()
        {
            return null;
        }
    }
}
