/*
 * Turns an authored audio-core task into a blittable buffer element, then runs the active elements
 * in an ECS update. TaskPlayAudioCoreDefinition resolves the target entity and the emitter-hash
 * slot through the graph, and copies the event name and the music-volume flag as fixed values.
 * ESExecuteTaskPlayAudioCore gets each graph entity's active sub-tasks. For each one it marks the
 * control entry ended and asks the graph's state machine to start its next task, so the task
 * finishes in the same update that starts it.
 */
using System;
using System.Runtime.InteropServices;
using BELLENO.Core.GOOSE;
using UnityEngine.Assertions;
using Unity.Entities;
using Unity.Collections;
using Unity.Burst;
using Unity.Mathematics;
using Unity.Profiling;
using UnityEngine;
using BELLENO.Core;

namespace JALTETOR
{
    //Play Audio from audio core
    #region Definition

    [Serializable]
    public class TaskPlayAudioCoreDefinition : TaskDefinition<EDBTaskPlayAudioCore>
    {
        [SerializeReference] public DynamicEntity Target;
        [SerializeReference] public DynamicInt StoreEmitterHashTo;

        [SerializeReference] public StaticString EventName;
        [SerializeReference] public StaticBool AffectMusicVolume;
        
        public override void CreateBlittable(ref EDBTaskPlayAudioCore element, GraphDefinition graph)
        {
            // Target and StoreEmitterHashTo go through the graph helpers, each with its own label
            // string. The two static fields below are read once here and stored by value.
            element.Target                  = CreateEntity(graph, Target, "GoosePlayAudioCore.Target");
            element.StoreEmitterHash        = CreateInt(graph, StoreEmitterHashTo, "GoosePlayAudioCore.StoreEmitterHashTo");

            element.EventName               = EventName.Get();
            element.AffectMusicVolume       = AffectMusicVolume.Get();
        }
        
        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
            // Only the first character is checked, so a name that starts with the null character
            // is reported as an invalid task.
            if (EventName.Get()[0] == '\0')
            {
                context.LogError($"GraphDefinition.{context.name} INVALID Task Play Audio");
                return;
            }
        }
    }
    #endregion Definition

    #region System
    public class ESExecuteTaskPlayAudioCore : ESExecuteTask<EDBTaskPlayAudioCore>, ISystemPauseWithGame
    {
        private ProfilerMarker            profilerMarker  = new ProfilerMarker("Execute Task Play Audio");

        protected override void UpdateAll()
        {
            Entities
                .ForEach((
                    Entity graphEntity,
                    ref ECGraph             graph,
                    ref DynamicBuffer<EDBControlTask>  taskControls,
                    in  DynamicBuffer<EDBTaskPlayAudioCore> tasks) =>
                {
                    //Auto get list of sub tasks to run
                    using var blittableTasks
                        = GetActiveSubTasks(graph, taskControls, tasks.AsNativeArray().Reinterpret<IBlittable>());
                    
                    // Idx indexes both the task buffer and the control buffer, so the two buffers
                    // must keep the same order and length.
                    for (int i = 0; i < blittableTasks.Length; ++i)
                    {
                        Start(graphEntity, ref graph, ref tasks.ElementAt(blittableTasks[i].Idx), ref taskControls.ElementAt(blittableTasks[i].Idx));
                    }
                    
                }).Schedule();
        }

        
        static void Start(
            Entity graphEntity,
            [In] ref ECGraph ecGraph, 
            [In] ref EDBTaskPlayAudioCore task,
            ref EDBControlTask control ) {
            // The control is set to End before the state machine is asked for the next task. Only
            // control is written here, since ecGraph and task are taken by read-only reference.
            control.SetState(TaskState.End);
            GooseStateMachineUtils.StartNextTask(graphEntity, ecGraph.StateMachineEntity);
        }
    }
    #endregion System
}
