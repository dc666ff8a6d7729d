/*
 * Sets the AudioEnabled flag on a graph entity's ECGraph component as a task that finishes in one
 * step. Each update, the system walks every entity holding an ECGraph, an EDBControlTask buffer
 * and an EDBTaskSetAudioEnabled buffer, and starts the first task element only. Start reads and
 * writes ECGraph through the default world's EntityManager and marks the matching control entry
 * complete.
 */
using System;
using Unity.Properties;
using Unity.Entities;
using Unity.Profiling;
using UnityEngine;
using System.Runtime.InteropServices;
using Unity.Collections;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Entities;

namespace JALTETOR
{

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct EDBTaskSetAudioEnabled : ITaskComponent, IBufferElementData, IComponentTimer
    {
        [field: SerializeField] [CreateProperty] public int DefinitionUID { get; set; }
        public bool KeepRunningIfComplete => false;
        [field: SerializeField] [CreateProperty] public int IdxInGraph { get; set; }
        [CreateProperty] public float UpdateTimer { get; set; }
    }

    public partial class ESExecuteTaskSetAudioEnabled : ESExecuteTask<EDBTaskSetAudioEnabled>, ISystemPauseWithGame
    {
        EntityQuery m_group;
        ProfilerMarker m_start;

        protected override void OnCreate()
        {
            base.OnCreate();
            m_group = GetEntityQuery(ComponentType.ReadWrite<ECGraph>(), ComponentType.ReadWrite<EDBControlTask>(), ComponentType.ReadOnly<EDBTaskSetAudioEnabled>());
        }

        protected override void UpdateAll()
        {
            Dependency = Schedule(m_group, Dependency);
        }

        /// <summary>
        /// Starts the first task of each graph in the query, on the main thread; the dependency is
        /// completed first and handed back.
        /// </summary>
        Unity.Jobs.JobHandle Schedule(EntityQuery query, Unity.Jobs.JobHandle dependency)
        {
            // The loop reads and writes buffers through EntityManager on the main thread, so
            // pending jobs must finish first.
            dependency.Complete();
            using NativeArray<Entity> graphs = query.ToEntityArray(Allocator.Temp);
            foreach (Entity graphEntity in graphs)
            {
                var tasks = EntityManager.GetBuffer<EDBTaskSetAudioEnabled>(graphEntity);
                var taskControls = EntityManager.GetBuffer<EDBControlTask>(graphEntity);
                // A graph with an empty task buffer has no element 0, so it is skipped instead of
                // indexing past the end.
                if (tasks.Length == 0)
                    continue;
                // IdxInGraph picks the task's entry in the control buffer; for example, IdxInGraph
                // 3 reads taskControls[3]. That entry is a struct copy, so the write-back two
                // lines down is what keeps Start's changes.
                var control = taskControls[tasks[0].IdxInGraph];
                Start(graphEntity, tasks[0], ref control);
                taskControls[tasks[0].IdxInGraph] = control;
            }
            return dependency;
        }

        /// <summary> The default world's entities, as the task reads and writes them. </summary>
        static class EM
        {
            static Unity.Entities.EntityManager Manager => Unity.Entities.World.DefaultGameObjectInjectionWorld.EntityManager;

            public static T GetComponent<T>(Entity entity) where T : struct, IComponentData => Manager.GetComponentData<T>(entity);

            public static void SetComponent<T>(Entity entity, T value) where T : struct, IComponentData => Manager.SetComponentData(entity, value);
        }

        static void Start(Entity graphEntity, in EDBTaskSetAudioEnabled task, ref EDBControlTask control)
        {
            var audioEnabled = EM.GetComponent<ECGraph>(graphEntity).GetFlag(ECGraph.EFlag.AudioEnabled);
            // ECGraph is rewritten only when the flag is off, so an already enabled graph is left
            // unchanged.
            if (!audioEnabled)
                EM.SetComponent(graphEntity, new ECGraph(EM.GetComponent<ECGraph>(graphEntity)).SetFlag(ECGraph.EFlag.AudioEnabled, true));
            // The task completes in the same call, whether or not the flag had to be set.
            control.IsCompleted = true;
        }
    }
}
