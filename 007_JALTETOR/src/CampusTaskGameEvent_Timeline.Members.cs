using BELLENO.Core.GOOSE;
using Unity.Entities;

namespace JALTETOR
{
    public partial class ESExecuteTaskGameEvent_Timeline
    {
        private EntityQuery _runtimeQuery;
        private ComponentDataFromEntity<ECGraph> taskLookup;
        private BufferFromEntity<EDBControlTask> taskControlLookup;

        /// <summary>
        /// Taken from the system's world time.
        /// </summary>
        private float DeltaTime => Time.DeltaTime;

        /// <summary>
        /// Makes the query of graphs holding timeline tasks on first use and refreshes the lookups.
        /// </summary>
        private void UpdateRuntimeQuery()
        {
            // The query and lookups are made once. The lookups must be refreshed on each update
            // before use.
            if (_runtimeQuery == null)
            {
                _runtimeQuery = GetEntityQuery(ComponentType.ReadOnly<EDBTaskGameEvent_Timeline>(), ComponentType.ReadWrite<EDBControlTask>());
                taskLookup = GetComponentDataFromEntity<ECGraph>();
                taskControlLookup = GetBufferFromEntity<EDBControlTask>();
            }
            taskLookup.Update(this);
            taskControlLookup.Update(this);
        }
    }
}
