using System.Collections.Generic;
using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    // Members of the task control that the game's task systems call.
    public partial struct EDBControlTask
    {
        /// <summary>
        /// Set when the task was called off before it finished.
        /// </summary>
        public bool Cancelled;

        /// <summary>
        /// The run state a task set on itself (see SetState).
        /// </summary>
        public JALTETOR.TaskState CurrentTaskState;

        public void SetState(JALTETOR.TaskState state) => CurrentTaskState = state;

        /// <summary>
        /// The runtime entity the graph keeps for the definition UID, or null when it has none.
        /// </summary>
        public Entity? EntityIndex(Dictionary<int, Entity> runtimeDataLookup, int definitionUID)
        {
            if (runtimeDataLookup != null && runtimeDataLookup.TryGetValue(definitionUID, out var entity))
                return entity;
            return null;
        }
    }
}
