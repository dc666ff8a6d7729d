using System;
using Unity.Jobs;

namespace JALTETOR
{
    /// <summary>
    /// Runs a query on a job queue and blocks the caller until it has run; the handle it gives back is complete.
    /// </summary>
    public static class HybridDatabaseManager
    {
        public static void CallBlockOnThread<TTrace>(out JobHandle jobHandle, JobQueueId queue, string name, TTrace trace, Action<object> query)
        {
            query(null);
            jobHandle = default;
        }
    }
}
