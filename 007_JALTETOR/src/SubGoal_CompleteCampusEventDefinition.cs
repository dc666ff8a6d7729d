/*
 * Serializable settings for a campus event completion sub-goal, holding a specific event
 * definition, an event type, a target count and a localised description.
 */
using System;
using BELLENO.Core.Localisation;

namespace JALTETOR
{
    [Serializable]
    public class SubGoal_CompleteCampusEventDefinition : SubGoalDefinition
    {
        public LocalisedString Description;

        public CampusEventLiteDefinition Event;

        public CampusEventType EventType;

        public int TargetCount;

        public override bool KeepRunningIfComplete => default(bool);

        public override ISubGoal CreateSubGoal()
        {
            return null;
        }
    }
}
