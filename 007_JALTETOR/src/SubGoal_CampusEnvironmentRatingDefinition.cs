/*
 * Serializable settings for a campus environment sub-goal, naming one environment attribute and a
 * required rating, with flags for relative targets, using a score and keeping it running.
 */
using System;
using BELLENO.Core.Localisation;

namespace JALTETOR
{
    [Serializable]
    public class SubGoal_CampusEnvironmentRatingDefinition : SubGoalDefinition
    {
        public LocalisedString Description;

        public bool IsRelative;

        public bool UseScore;

        public int RequiredRating;

        public bool KeepRunning;

        public EnvironmentAttributeMap.Attribute Attribute;

        public override bool KeepRunningIfComplete => default(bool);

        public override ISubGoal CreateSubGoal()
        {
            return null;
        }
    }
}
