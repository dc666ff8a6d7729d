/*
 * Each update runs a chain of five single-threaded entity jobs. They copy ECFunctionalChanged's
 * value into ECFunctional.IsItemFunctional and record each written entity and value in a per-frame
 * hash map. One job also collects entities whose ECMaintenance.Destroy is 1, and another collects
 * entities that carry an EDBStaffJob buffer. Each job waits on the one before it, and the three
 * temporary containers are freed only after the last job.
 */
using Unity.Collections;
using Unity.Entities;
using Unity.Jobs;
using Unity.Profiling;

namespace JALTETOR
{
    public class ESFunctional : SystemBase
    {
        BufferFromEntity<EDBStaffJob> _dbfeJobs;

        ComponentDataFromEntity<ECFunctional> _cfeFunctional;

        private static ProfilerMarker _ESFunctional_StaffJobs_Marker = new ProfilerMarker("ESFunctional.StaffJobs");

        protected override void OnUpdate()
        {
            // Refreshed every update with read-write access, since the false argument means not
            // read-only.
            this._dbfeJobs = GetBufferFromEntity<EDBStaffJob>(false);
            // TempJob memory may live only a few frames, so each container is disposed through the
            // job chain below.
            NativeHashMap<Entity, bool> changeItemsCache = new NativeHashMap<Entity, bool>(4096, Allocator.TempJob);
            NativeList<Entity> destroyCache = new NativeList<Entity>(0, Allocator.TempJob);
            NativeList<Entity> entitysList = new NativeList<Entity>(0, Allocator.TempJob);

            JobHandle jobHandle = Entities
                .ForEach((Entity entity, ref ECFunctional functional, in ECFunctionalChanged status) =>
                {
                    SetItemFunctional(in entity, ref functional, status.Value, ref changeItemsCache);
                }).Schedule(this.Dependency);

            JobHandle jobHandle1 = Entities
                .ForEach((Entity entity, ref ECFunctional functional, in ECMaintenance maintenance, in ECFunctionalChanged status) =>
                {
                    if (maintenance.Destroy == 1)
                    {
                        // The entity is queued and skips this write, though the first job may
                        // already have set its value.
                        destroyCache.Add(entity);
                        return;
                    }
                    SetItemFunctional(in entity, ref functional, status.Value, ref changeItemsCache);
                }).Schedule(jobHandle);

            JobHandle jobHandle2 = Entities
                .ForEach((Entity entity, ref ECFunctional functional, in DynamicBuffer<EDBStaffJob> staffJobs, in ECFunctionalChanged status) =>
                {
                    entitysList.Add(entity);
                }).Schedule(jobHandle1);

            JobHandle jobHandle3 = Entities
                .ForEach((Entity entity, ref ECFunctional functional, in ECFunctionalChanged status) =>
                {
                    SetItemFunctional(in entity, ref functional, status.Value, ref changeItemsCache);
                }).Schedule(jobHandle2);

            JobHandle jobHandle4 = Entities
                .ForEach((Entity entity, ref ECFunctional functional, in ECInteraction interaction) =>
                {
                    SetItemFunctional(in entity, ref functional, functional.IsItemFunctional, ref changeItemsCache);
                }).Schedule(jobHandle3);

            // Disposal waits on jobHandle4 so that no job still using the containers sees them
            // freed.
            JobHandle disposeDependency = changeItemsCache.Dispose(jobHandle4);
            JobHandle jobHandle5 = destroyCache.Dispose(disposeDependency);
            JobHandle jobHandle6 = entitysList.Dispose(jobHandle5);

            this.Dependency = jobHandle6;
        }

        /// <summary> Sets items functional value and adds updated item to cache </summary>
        private static void SetItemFunctional(in Entity itemEntity, ref ECFunctional itemFunctional, bool value, ref NativeHashMap<Entity, bool> changedItemsCache)
        {
            // The indexer overwrites an existing key, so when several jobs visit one entity the
            // last write wins.
            changedItemsCache[itemEntity] = value;
            itemFunctional.IsItemFunctional = value;
        }
    }
}
