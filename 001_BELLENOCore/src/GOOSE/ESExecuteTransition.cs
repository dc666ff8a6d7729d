/*
 * Advances TimeStep by one per update for matched ECGraph entities on the main thread. Two
 * Entities.ForEach passes split these entities by whether they carry an EDBControlTask buffer, so
 * the queries do not overlap. Each pass fetches the managed graph by Uid and, when it is a
 * GraphMonoPredefined.Graph, refreshes its transition list before incrementing TimeStep. Profiler
 * markers time the list allocation and the two passes.
 */
using Unity.Entities;
using Unity.Jobs;
using Unity.Burst;
using Unity.Collections;
using Unity.Profiling;
using Unity.Transforms;
using Unity.Mathematics;
using System.Runtime.CompilerServices;

namespace BELLENO.Core.GOOSE
{
    [UpdateInGroup(typeof(GOOSEProcessSystem))]
    public class ESExecuteTransition : SystemBase
    {
        /// <summary>
        /// Filled by the first pass; because it takes a DynamicBuffer parameter, this query
        /// requires both EDBControlTask and ECGraph.
        /// </summary>
        private EntityQuery _invalidEntityQuery;
        /// <summary>
        /// Filled by the second pass: ECGraph entities without EDBControlTask.
        /// </summary>
        private EntityQuery _entityQuery;

        private ProfilerMarker _profileInitializeTime;
        private ProfilerMarker _profileExecuteTimerControls;

        protected override void OnCreate()
        {
            _profileInitializeTime = new ProfilerMarker("Init TimerControls values");
            _profileExecuteTimerControls = new ProfilerMarker("Execute TimerControls");
        }

        protected override void OnUpdate()
        {
            _profileInitializeTime.Begin();
            NativeList<Entity> _invalidList = new NativeList<Entity>(Allocator.TempJob);
            NativeList<Entity> _changedEntityList = new NativeList<Entity>(Allocator.TempJob);
            NativeList<ECGraph> _changedGraphList = new NativeList<ECGraph>(Allocator.TempJob);
            _profileInitializeTime.End();

            _profileExecuteTimerControls.Begin();
            Entities
                .WithStoreEntityQueryInField(ref _invalidEntityQuery)
                .WithoutBurst()
                .ForEach((Entity graphEntity, int entityInQueryIndex, ref DynamicBuffer<EDBControlTask> controls, ref ECGraph graph) =>
                {
                    // The managed lookup is why the pass runs WithoutBurst. The as-cast yields
                    // null for a missing graph or one of another type, and then only TimeStep
                    // changes.
                    GraphMonoPredefined.Graph? g = GOOSE.ManagedGraph.get(graph.Uid) as GraphMonoPredefined.Graph;
                    if (g != null)
                    {
                        g.PopulateTransitionList();
                    }
                    // This runs whether or not a managed graph was found, so TimeStep counts
                    // updates: a graph at 0 reads 1 after the first OnUpdate.
                    graph.TimeStep++;
                }).Run();

            // The second pass matches entities with ECGraph that have no EDBControlTask buffer,
            // so each graph advances TimeStep once per update.
            Entities
                .WithNone<EDBControlTask>()
                .WithoutBurst()
                .WithStoreEntityQueryInField(ref _entityQuery)
                .ForEach((Entity graphEntity, int entityInQueryIndex, ref ECGraph graph) =>
                {
                    GraphMonoPredefined.Graph? g = GOOSE.ManagedGraph.get(graph.Uid) as GraphMonoPredefined.Graph;
                    if (g != null)
                    {
                        g.PopulateTransitionList();
                    }
                    graph.TimeStep++;
                }).Run();

            // Disposal waits on Dependency, so the lists live until both passes finish.
            _invalidList.Dispose(Dependency);
            _changedEntityList.Dispose(Dependency);
            _changedGraphList.Dispose(Dependency);
            // This marker times both passes, which run on the main thread.
            _profileExecuteTimerControls.End();
        }
    }
}
