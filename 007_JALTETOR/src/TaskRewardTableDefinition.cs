using System;

namespace JALTETOR
{
    /// <summary>
    /// The rewards of a task: one reward per objective slot, and the XP and GLU paid on completion.
    /// </summary>
    public class TaskRewardTableDefinition
    {
        public RewardContainer[] Slots = Array.Empty<RewardContainer>();

        public long XP;

        public long GLU;
    }
}
