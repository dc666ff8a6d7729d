/*
 * Objective lifecycle bus events; most carry the Objective that was created, started, progressed
 * or destroyed, while ChallengeCompleted carries a Challenge.
 */
using BELLENO.Core;

namespace JALTETOR.ObjectiveEvents
{
    public class ChallengeCompleted : IGameEvent
    {
        public Challenge Challenge;
    }

    public class Created : IGameEvent
    {
        public Objective Objective;
    }

    public class Destroyed : IGameEvent
    {
        public Objective Objective;
    }

    public class Progressed : IGameEvent
    {
        public Objective Objective;
    }

    public class Started : IGameEvent
    {
        public Objective Objective;
    }

    public class TriggerObjectiveSubGoal : IGameEvent
    {
        /// <summary>
        /// Names its target by a tag string instead of by object reference, along with a status and
        /// a completion value.
        /// </summary>
        public string SubGoalTag;
        public ObjectiveStatus Status;
        public ObjectiveCompletion Completion;
    }
}
