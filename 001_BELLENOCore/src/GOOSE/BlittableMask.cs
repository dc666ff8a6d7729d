using System;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// The sets a transition applies when taken: tasks to enable, tasks to disable, variables to set.
    /// </summary>
    [Serializable]
    public class BlittableMask
    {
        public int TasksToEnable;
        public int TasksToDisable;
        public int VariablesToSet;

        public static BlittableMask Create(int tasksToEnable, int tasksToDisable, int variablesToSet)
        {
            return new BlittableMask { TasksToEnable = tasksToEnable, TasksToDisable = tasksToDisable, VariablesToSet = variablesToSet };
        }
    }
}
