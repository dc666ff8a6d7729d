using System.Collections.Generic;
using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// Runs staff training: the satisfaction changes of training activities wait in a queue.
    /// </summary>
    public class StaffTrainingSystem
    {
        /// <summary> A satisfaction change for the staff of one activity. </summary>
        public struct ActivitySatisfactionParameters
        {
            public List<Entity> entities;
        }

        public NativeQueueEx<ActivitySatisfactionParameters> pendingActivitySatisfactionChanges = new NativeQueueEx<ActivitySatisfactionParameters>();
    }
}
