/*
 * Evaluates bool compare tasks for each graph entity matched by the query, using a Burst chunk job
 * scheduled in parallel. Each update schedules the job over the query built in
 * OnCreateForCompiler. For each entity, the job first takes any pending transition to reach the
 * active task. If that task is Running, the job compares the two bool values, writes the chosen
 * transition into the graph and sets a run-out flag on the task's control entry. The task, control
 * and variable buffers are read with one shared index per task.
 */
using System;
using System.Runtime.CompilerServices;
using Unity.Burst;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.Entities.CodeGeneratedJobForEach;
using Unity.Jobs;
using Unity.Profiling;
using BELLENO.Core;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    public class ESExecuteTaskCompareGraphBool : ESExecuteTask<EDBTaskCompareGraphBool>, ISystemPauseWithGame
    {
        /// <summary>
        /// Set once in OnCreateForCompiler and used as the scheduling query, so it must exist
        /// before the first UpdateAll.
        /// </summary>
        EntityQuery _messageQuery;

        /// <summary>
        /// Only entities that carry the graph, the control buffer, the bool variables and the bool
        /// compare tasks are picked by the job.
        /// </summary>
        public static EntityQuery GetEntityQuery(ComponentSystemBase componentSystem)
        {
            var query = componentSystem.GetEntityQuery(
                ComponentType.ReadOnly<ECGraph>(), 
                ComponentType.ReadOnly<EDBControlTask>(), 
                ComponentType.ReadOnly<EDBBool>(),
                ComponentType.ReadOnly<EDBTaskCompareGraphBool>());
            return query;
        }
        
        protected override void UpdateAll()
        {
            // Scheduling chains onto the system's Dependency and replaces it; see
            // ScheduleTimeInitialize in the job.
            new CompareGraphBoolJob().ScheduleTimeInitialize(this);
        }
        
        static void Start(Entity graphEntity, in EDBTaskCompareGraphBool task, ref EDBControlTask control,
            ref TransitionBlittable transition, ref DynamicBuffer<EDBBool> variables)
        {
            // Both sides are resolved from the variables buffer and compared for equality; for
            // example, Source true and CompareTo true gives valueMatch true.
            var valueMatch = task.Source.GetIn(in variables).Equals(
                task.CompareTo.GetIn(in variables));
            
            // Only LessThan is singled out, and it throws; every other operation falls to the
            // default branch and uses the equality result.
            switch (task.VariableOperation)
            {
                case ComparingOperation.LessThan:
                    throw new NotImplementedException("Compare operation \"Lower then\" not supported");
                default:
                    transition = valueMatch ? task.TransitionMatch : task.TransitionFail;
                    break;
            }

            // The flag is true only when the chosen transition has a target. A match with
            // TransitionMatch.StateToIndex 3 gives true, and a match with -1 gives false.
            control.T_run_out = (valueMatch && task.TransitionMatch.StateToIndex != -1) ||
                                (!valueMatch && task.TransitionFail.StateToIndex != -1);
        }
        
        protected override void OnCreateForCompiler()
        {
            base.OnCreateForCompiler();
            _messageQuery = GetEntityQuery(this);
        }
        
        // Burst code
        #region Auto generated code


        [BurstCompile]
        struct CompareGraphBoolJob : IJobChunk
        {
            /// <summary>
            /// The providers hold per-parameter access that is set up at schedule time; each chunk
            /// turns them into Runtimes.
            /// </summary>
            LambdaParameterValueProviders _lambdaParameterValueProviders;
			
            /// <summary>
            /// Points at a Runtimes value local to Execute, so it is valid only while that call
            /// runs.
            /// </summary>
            [NativeDisableUnsafePtrRestriction] unsafe LambdaParameterValueProviders.Runtimes*
                _runtimes;

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            internal void OriginalLambdaBody(Entity graphEntity, 
                ref ECGraph graph, 
                ref DynamicBuffer<EDBControlTask> taskControls,
                ref DynamicBuffer<EDBBool> variables,
                in DynamicBuffer<EDBTaskCompareGraphBool> tasks)
            {
                // The transition and controls of an inactive graph are left as they are.
                if (!graph.IsActive)
                    return;

                // The scan starts at the current state's first task slot and stops at End or at a
                // Complete task.
                var idx = graph.StateTasksBuffer.Begin;
                while (idx < graph.StateTasksBuffer.End && taskControls[idx].State != ETaskControlState.Complete)
                {
                    if (TransitionHelper.SetNextTasksRunning(
                        graph, idx, ref taskControls, out var transition))
                    {
                        // A Task of -1 means the next index wrapped back to the state's first
                        // task, so nothing is evaluated this update.
                        if (transition.Task == -1)
                        {
                            System.Diagnostics.Debug.Assert(transition.NextIdx ==
                                                            graph.StateTasksBuffer.Begin);
                            break;
                        }
                        idx = transition.NextIdx;
                        // NextIdx may lie past the control buffer, so it is checked before
                        // ElementAt uses it.
                        if (idx >= taskControls.Length)
                            break;

                        // The control of the newly reached task starts with its transition
                        // cleared.
                        taskControls.ElementAt(idx).ResetTransition();
                    }

                    if (idx >= taskControls.Length)
                        break;
                    
                    // ElementAt returns a reference, but var takes a copy, so the changes Start
                    // makes survive only through the write back below.
                    var control = taskControls.ElementAt(idx);
                    // Only a Running task is evaluated; any other state ends the work for this
                    // entity.
                    if (control.State != ETaskControlState.Running)
                        break;

                    // tasks is read with the same idx as taskControls, so both buffers must hold
                    // one entry per task in the same order.
                    var task = tasks[idx];
                    // graph.Transition is passed by ref into the ECGraph component, so Start
                    // writes the chosen transition straight into the graph.
                    Start(graphEntity, task, ref control, ref graph.Transition, ref variables);
                    taskControls[idx] = control;

                    // Every path through the loop body ends in break, so at most one task is
                    // evaluated per entity per update.
                    break;
                }
            }

            public void Execute(ArchetypeChunk chunk, int chunkIndex, int firstEntityIndex)
            {
                unsafe
                {
                    // Builds the runtimes for this chunk, then walks its entities through
                    // IterateEntities.
                    var runtimes =
                        _lambdaParameterValueProviders.PrepareToExecuteOnEntitiesInMethod(ref chunk,
                            chunkIndex, firstEntityIndex);
                    _runtimes = &runtimes;

                    IterateEntities(ref chunk, ref UnsafeUtility.AsRef<LambdaParameterValueProviders.Runtimes>(_runtimes));
                }
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            void IterateEntities(ref ArchetypeChunk chunk, 
                ref LambdaParameterValueProviders.Runtimes runtimes)
            {
                // Each buffer is fetched into a local first so it can be passed by ref to the
                // body.
                for (int i = 0; i < chunk.Count; ++i)
                {
                    var argument2 = runtimes.runtime_taskControls.For(i);
                    var argument3 = runtimes.runtime_variables.For(i);
                    var argument4 = runtimes.runtime_tasks.For(i);
						
                    OriginalLambdaBody(runtimes.runtime_graphEntity.For(i),
                        ref runtimes.runtime_graph.For(i),
                        ref argument2,
                        ref argument3,
                        in argument4);
                }
            }

            public void ScheduleTimeInitialize(ESExecuteTaskCompareGraphBool componentSystem)
            {
                _lambdaParameterValueProviders.ScheduleTimeInitialize(componentSystem);

                // The job runs in parallel over the chunks of _messageQuery after the previous
                // Dependency, and the result is stored back so later work waits on this job.
                componentSystem.Dependency = this.ScheduleParallel(componentSystem._messageQuery,
                    componentSystem.Dependency);
            }

            struct LambdaParameterValueProviders
            {
                [ReadOnly] LambdaParameterValueProvider_Entity forParameter_graphEntity;
                LambdaParameterValueProvider_IComponentData<ECGraph> forParameter_graph;
                LambdaParameterValueProvider_DynamicBuffer<EDBControlTask> forParameter_taskControls;
                LambdaParameterValueProvider_DynamicBuffer<EDBBool> forParameter_variables;
                [ReadOnly] LambdaParameterValueProvider_DynamicBuffer<EDBTaskCompareGraphBool> forParameter_tasks;

                public void ScheduleTimeInitialize(ESExecuteTaskCompareGraphBool componentSystem)
                {
                    forParameter_graphEntity.ScheduleTimeInitialize(componentSystem);
                    forParameter_graph.ScheduleTimeInitialize(componentSystem, false);
                    forParameter_taskControls.ScheduleTimeInitialize(componentSystem, false);
                    forParameter_variables.ScheduleTimeInitialize(componentSystem, false);
                    // Only the task buffer is requested read-only; the graph, controls and
                    // variables reach the body by ref.
                    forParameter_tasks.ScheduleTimeInitialize(componentSystem, true);
                }

                /// <summary>
                /// p0, p1 and p2 are the chunk, the chunk index and the first entity index passed
                /// in from Execute.
                /// </summary>
                public Runtimes PrepareToExecuteOnEntitiesInMethod(ref ArchetypeChunk p0, int p1, int p2)
                {
                    LambdaParameterValueProvider_Entity.Runtime runtime_graphEntity;
                    LambdaParameterValueProvider_IComponentData<ECGraph>.Runtime runtime_graph;
                    LambdaParameterValueProvider_DynamicBuffer<EDBControlTask>.Runtime runtime_taskControls;
                    LambdaParameterValueProvider_DynamicBuffer<EDBBool>.Runtime runtime_variables;
                    LambdaParameterValueProvider_DynamicBuffer<EDBTaskCompareGraphBool>.Runtime runtime_tasks;
                    runtime_graphEntity = forParameter_graphEntity.PrepareToExecuteOnEntitiesInMethod(ref p0, p1, p2);
                    runtime_graph =
                        forParameter_graph.PrepareToExecuteOnEntitiesInMethod(ref p0, p1, p2);
                    runtime_taskControls =
                        forParameter_taskControls.PrepareToExecuteOnEntitiesInMethod(ref p0, p1, p2);
                    runtime_variables = forParameter_variables.PrepareToExecuteOnEntitiesInMethod(
                        ref p0, p1, p2);
                    runtime_tasks = forParameter_tasks.PrepareToExecuteOnEntitiesInMethod(ref p0, p1, p2);

                    return new Runtimes
                    {
                        runtime_graphEntity = runtime_graphEntity,
                        runtime_graph = runtime_graph,
                        runtime_taskControls = runtime_taskControls,
                        runtime_variables = runtime_variables,
                        runtime_tasks = runtime_tasks,
                    };
                }
                
                public struct Runtimes
                {
                    public LambdaParameterValueProvider_Entity.Runtime runtime_graphEntity;
                    public LambdaParameterValueProvider_IComponentData<ECGraph>.Runtime runtime_graph;
                    public LambdaParameterValueProvider_DynamicBuffer<EDBControlTask>.Runtime
                        runtime_taskControls;
                    public LambdaParameterValueProvider_DynamicBuffer<EDBBool>.Runtime
                        runtime_variables;
                    public LambdaParameterValueProvider_DynamicBuffer<EDBTaskCompareGraphBool>.Runtime
                        runtime_tasks;
                }
            }
        }

        
        #endregion
    }
}
