/*
 * Evaluates each graph's EDBTaskGetNavLostInfo tasks in a parallel Entities job every update.
 * Graphs in error, or paused while stuck to the dummy, are skipped. Each task whose control is
 * inside reads a source and target position and a ratio. If the target entity's nav path ends
 * exactly at the target position, it writes the interpolated point into the graph's vector
 * variables and marks the task running; otherwise it raises an error. CreateTaskQuery builds a
 * separate, stricter query that also excludes disabled or delayed graphs.
 */
using System;
using Unity.Burst;
using Unity.Jobs;
using Unity.Mathematics;
using BELLENO.Core.Entities;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Assert = UnityEngine.Assertions.Assert;
using BELLENO.Core.GOOSE;
using UnityEngine;
using BELLENO.Core;
using Unity.Profiling;
using static BELLENO.Core.GOOSE.HelperFunction;
namespace JALTETOR
{
    public partial class ESExecuteTaskGetNavLostInfo : ESExecuteTask<EDBTaskGetNavLostInfo>, ISystemPauseWithGame
    {
        private ComponentDataFromEntity<ECNavPath> _cfeNavPath;
        private const int NAVLOST_RETRY = 4;
        private const float NAVLOST_LERP = 0.8f;
        protected override void OnCreate()
        {
            base.OnCreate();
            _query = GetEntityQuery(ComponentType.ReadOnly<ECGraph>(), ComponentType.ReadWrite<EDBTaskGetNavLostInfo>());
            _updateMarker = new ProfilerMarker($"{nameof(ESExecuteTaskGetNavLostInfo)}-Update (Script)");
            // Together with the query above, this lets the system update only when some entity has
            // both a graph and this task buffer.
            RequireForUpdate(_query);
        }
        protected override void UpdateAll()
        {
            // Read-only access is what lets the lookup be captured by a ScheduleParallel job;
            // WithReadOnly below must match it.
            ComponentDataFromEntity<ECNavPath> cfeNavPath = GetComponentDataFromEntity<ECNavPath>(true);
            _cfeNavPath = cfeNavPath;
            Entities
                .WithReadOnly(cfeNavPath)
                .ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, ref DynamicBuffer<EDBVector3> vector3Vars, ref DynamicBuffer<EDBEntity> entityVars, in DynamicBuffer<EDBTaskGetNavLostInfo> tasks) =>
                {
                    // Returns before any task is touched, so lastUpdateTime is not advanced for
                    // these graphs either.
                    if (graph.IsError || (graph.isPaused == 1 && graph.stickToDummy))
                    {
                        return;
                    }

                    // Assumes taskControls is indexed in step with tasks, so entry i of each
                    // describes the same task.
                    for (int i = 0; i < tasks.Length; i++)
                    {
                        EDBTaskGetNavLostInfo task = tasks[i];
                        EDBControlTask control = taskControls[i];
                        // Tasks whose control is not inside the active state are left untouched.
                        if (!control.IsInside)
                        {
                            continue;
                        }

                        ESExecuteTaskGetNavLostInfo.Start(ref graph, task, ref control, ref vector3Vars, cfeNavPath);
                        control.lastUpdateTime = graph.elapsed;
                        // The control was copied out of the buffer, so without this write-back the
                        // state and timestamp set above would be lost.
                        taskControls[i] = control;
                    }
                }).ScheduleParallel();
        }

        private static void Start(ref ECGraph graph, EDBTaskGetNavLostInfo task, ref EDBControlTask control, ref DynamicBuffer<EDBVector3> vector3Vars, ComponentDataFromEntity<ECNavPath> cfeNavPath)
        {
            Vector3 sourcePosition = GetValueFromVariableVector3(task.SourceEntity, new Vector3Blittable(), vector3Vars);
            Vector3 targetPosition = GetValueFromVariableVector3(task.TargetEntity, new Vector3Blittable(), vector3Vars);
            // 0.5 is the fallback passed in when the ratio does not come from a float variable, so
            // the default result is the exact midpoint.
            float ratio = GetValueFromVariableFloat(task.Ratio, 0.5f, graph.floatVars);
            // Only the target's static entity is looked up; a target without an ECNavPath goes
            // straight to the COULD_NOT_FIND_PATH error.
            if (cfeNavPath.HasComponent(task.TargetEntity.StaticValue))
            {
                ECNavPath eCNavPath = cfeNavPath[task.TargetEntity.StaticValue];
                NativeList<float3> path = eCNavPath.Path;

                // An unallocated or empty path is reported with error code 0 rather than
                // COULD_NOT_FIND_PATH.
                if (!path.IsCreated || path.Length == 0)
                {
                    SetControlTaskError(0, control, ref graph, task.IdxInGraph);
                    return;
                }

                // Exact float3 equality: a final waypoint that differs from the target by any
                // amount falls through to the path error.
                if (path[path.Length - 1].Equals(targetPosition))
                {
                    // Vector3.Lerp clamps the ratio to 0..1, e.g. source (0,0,0), target (10,0,0),
                    // ratio 0.5 gives (5,0,0), and ratio 1.5 gives (10,0,0).
                    SetValueBlittableVector3(task.StoreTo, Vector3.Lerp(sourcePosition, targetPosition, ratio), vector3Vars);
                    SetControlTaskRunning(control, ref graph, task.IdxInGraph, task.KeepRunningIfComplete);
                    return;
                }
            }

            SetControlTaskError((byte)EErrorType.COULD_NOT_FIND_PATH, control, ref graph, task.IdxInGraph);
        }

        /// <summary>
        /// Requires running, monitored graphs that carry all the variable buffers, and excludes
        /// those with a disable state or a delay.
        /// </summary>
        public static EntityQuery CreateTaskQuery(ComponentSystemBase componentSystem)
        {
            var desc = new EntityQueryDesc
            {
                All = new ComponentType[]
                {
                    ComponentType.ReadWrite<EDBControlTask>(),
                    ComponentType.ReadWrite<EDBRandom>(),
                    ComponentType.ReadWrite<EDBVector3>(),
                    ComponentType.ReadWrite<EDBFloat>(),
                    ComponentType.ReadWrite<EDBEntity>(),
                    ComponentType.ReadOnly<EDBTaskGetNavLostInfo>(),
                    ComponentType.ReadOnly<ECGraph>(),
                    ComponentType.ReadOnly<ECGraphRunning>(),
                    ComponentType.ReadOnly<ECGooseMonitorEnabled>(),
                },
                None = new ComponentType[]
                {
                    ComponentType.ReadOnly<EDBGraphDisableState>(),
                    ComponentType.ReadOnly<ECDelay>(),
                },
            };
            return componentSystem.EntityManager.CreateEntityQuery(desc);
        }

        private ProfilerMarker _updateMarker;
        private EntityQuery _query;
    }
}
