/*
 * Each update, every entity with ECApplyConstantModifiers, ShouldApply set and the
 * ECShouldBeDeleted filter ExecuteDeletion false adds a pair to a temporary list: its own
 * ECManagedEntityRef and the modifier's InteractionRef. Two single-threaded jobs with the same
 * body fill that shared list one after the other. Each job is registered with the end-simulation
 * barrier, and the list is freed once both jobs complete.
 */
using Unity.Entities;
using BELLENO.Core;
using BELLENO.Core.Entities;
using Unity.Collections;
using Unity.Profiling;

namespace JALTETOR
{
    public class ESApplyConstantModifiers : SystemBase, ISystemPauseWithGame
	{
		/// <summary>
		/// Holds an AdmEndSimulationEntityCommandBufferSystem through its base type, so that system
		/// must derive from EndSimulationEntityCommandBufferSystem.
		/// </summary>
		private EndSimulationEntityCommandBufferSystem _barrier;
		private ComponentDataFromEntity<ECManagedEntityRef> _cfeManagedEntityRef;

        private EntityQuery _collectQuery;
        private ProfilerMarker _collectMarker;
		
        private EntityQuery _applyQuery;
        private ProfilerMarker _applyMarker;

		/// <summary>
		/// One collected result: the matched entity's managed reference paired with the interaction
		/// reference taken from its modifier component.
		/// </summary>
		private struct Entry
        {
            public ECManagedEntityRef managedRef;
            public ECManagedEntityRef interactionRef;
        }

        protected override void OnCreate()
        {
			_barrier = World.GetOrCreateSystem<AdmEndSimulationEntityCommandBufferSystem>();
            _cfeManagedEntityRef = GetComponentDataFromEntity<ECManagedEntityRef>(true);
            _collectMarker = new ProfilerMarker("Modifier calculation");
            _applyMarker = new ProfilerMarker("ESApplyConstantModifiers");
        }

        protected override void OnUpdate()
        {
            // Re-fetched every update because a lookup from an earlier frame is not valid after
            // structural changes, then copied to a local because the job lambdas can capture
            // locals but not fields.
            _cfeManagedEntityRef = GetComponentDataFromEntity<ECManagedEntityRef>(true);
            var cfeManagedEntityRef = _cfeManagedEntityRef;
            // Initial capacity is the collect query's count ignoring the shared component filter,
            // so it covers one pass; Add grows the list past that when both passes add entries.
            var cache = new NativeList<Entry>(_collectQuery.CalculateEntityCountWithoutFiltering(), Allocator.TempJob);
            
            using (_collectMarker.Auto())
            {
                Entities
                    .WithStoreEntityQueryInField(ref _collectQuery)
                    .WithSharedComponentFilter(new ECShouldBeDeleted
                    {
                        ExecuteDeletion = false
                    })
                    .WithReadOnly(cfeManagedEntityRef)
                    .ForEach((Entity entity, in ECApplyConstantModifiers applyConstantModifiers) =>
                    {
                        if (applyConstantModifiers.ShouldApply)
                        {
                            // The indexer needs the entity to carry ECManagedEntityRef as well as
                            // the modifier component.
                            var managedEntityRef = cfeManagedEntityRef[entity];

                            cache.Add(new Entry
                            {
                                managedRef = managedEntityRef,
                                interactionRef = applyConstantModifiers.InteractionRef
                            });
                        }
                    })
                    .Schedule();
                // Registering the handle makes the barrier wait for this job before it plays back
                // its commands.
                _barrier.AddJobHandleForProducer(Dependency);
            }
            
            using (_applyMarker.Auto())
			{
                // Scheduled on the Dependency left by the first job, so it runs after that job and
                // appends to the same list.
                Entities
                    .WithStoreEntityQueryInField(ref _applyQuery)
                    .WithSharedComponentFilter(new ECShouldBeDeleted
                    {
                        ExecuteDeletion = false
                    })
                    .WithReadOnly(cfeManagedEntityRef)
                    .ForEach((Entity entity, in ECApplyConstantModifiers applyConstantModifiers) =>
                    {
                        if (applyConstantModifiers.ShouldApply)
                        {
                            var managedEntityRef = cfeManagedEntityRef[entity];

                            cache.Add(new Entry
                            {
                                managedRef = managedEntityRef,
                                interactionRef = applyConstantModifiers.InteractionRef
                            });
                        }
                    })
                    .Schedule();
				_barrier.AddJobHandleForProducer(Dependency);
			}

            // Disposal is deferred until Dependency completes, since both jobs still write to the
            // list.
            cache.Dispose(Dependency);
        }
    }
}
