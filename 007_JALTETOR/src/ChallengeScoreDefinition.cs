using System;

namespace JALTETOR
{
    /// <summary>
    /// A way of scoring a challenge; its sub-goal is the ChallengeScoreInstance that keeps the score.
    /// </summary>
    [Serializable]
    public abstract class ChallengeScoreDefinition : SubGoalDefinition
    {
        /// <summary>
        /// A score keeps counting for the whole challenge.
        /// </summary>
        public override bool KeepRunningIfComplete => true;
    }
}
