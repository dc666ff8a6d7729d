using System;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// What a transition changes in its target state, as 32-bit sets: tasks to enable, tasks to
    /// disable, variables to set.
    /// </summary>
    [Serializable]
    public class TransitionTarget
    {
        public int TasksToEnable32;
        public int TasksToDisable32;
        public int VariablesToSet32;
    }
}
