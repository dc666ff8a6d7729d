using System.Runtime.InteropServices;
namespace JALTETOR;

using System;
using System.Collections.Generic;
using Unity.Collections;
using Unity.Profiling;
using Unity.Burst;
using Unity.Entities;
using Unity.Entities.LowLevel.Unsafe;

using BELLENO.Core;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Entities;

using UnityEngine;


/// <summary>
/// The saved data of the task trigger interact anim exit which is
/// needed when the save has been serialized and needs deserialized again.
/// </summary>
public struct TaskTriggerInteractAnimSaveData : ITaskSaveData
{
    public int _idxInGraph;

    /// <summary>
    /// The state the interact anim is in.
    /// </summary>
    public TriggerAnimPhase CurrentPhase;

    /// <summary>
    /// The definition id for the animation that is supposed to be playing.
    /// </summary>
    public int AnimDefID;

    public int IdxInGraph
    {
        get => _idxInGraph;
        set => _idxInGraph = value;
    }
}

[Serializable]
public partial class TaskTriggerInteractAnimExitDefinition : TaskDefinition<EDBTaskTriggerInteractAnimExit>
{
    public NodeSearch Target;

    /// <summary>
    /// The phase the animation has to be in to continue execution of this node.
    /// </summary>
    public TriggerAnimPhase SuccessWhen;

    public override void CreateBlittable(ref EDBTaskTriggerInteractAnimExit element, GraphDefinition graph)
    {
        var exitAnimDefinition = GraphUtility.Find<StateDefinition>(graph, in Target);
        
        // Both UIDs stay unset when the target node can't be found, so a task with a bad search
        // never gets an exit to leave through.
        if (exitAnimDefinition.ID != 0)
        {
            // The first entry of the search path gives the state that owns the interact anim; the
            // exit UID is only taken once that state resolves to a non-zero UID.
            element.TriggerInteractAnimUID = graph.States[Target.Path[0]].ID;
            if (element.TriggerInteractAnimUID != 0)
                element.TaskExitUID = exitAnimDefinition.ID;
        }
    }

    /// <inheritdoc cref="TaskDefinition{TRuntime}.RestoreSaveDataInternal"/>
    protected override void RestoreSaveDataInternal(ref EDBTaskTriggerInteractAnimExit element, Graph graph, in ITaskSaveData data, in TaskRestoreParameters parameters)
    {
        // Ignore the editor parameter request to restore the graph while still editing, since that could crash because the node doesn't exist yet.
        if ((Level)graph.Level == Level.Invalid) return;
        
        // This cast throws if the saved data came from a different task type.
        var dataExit = (TaskTriggerInteractAnimSaveData)data;
        var idxInGraph = dataExit.IdxInGraph; 
        // UIDs change between sessions, so the saved graph index is mapped back to the UID it has
        // in this load.
        element.TriggerInteractAnimUID = parameters.GetPayloadUID(idxInGraph);
        // When the old exit UID has no node in this load, the lookup is skipped and the exit UID
        // is left unset.
        element.TaskExitUID = parameters.GetNodesFromPayloadUID.TryGetValue(element.TaskExitUID, out var exitNode) ? graph.LoadWorld.EntityManager.GetComponentData<EPayloadUID>(exitNode).Value : default;
    }

    /// <inheritdoc cref="TaskDefinition{TRuntime}.SaveInternal"/>
    protected override ITaskSaveData SaveInternal(in EDBTaskTriggerInteractAnimExit element)
    {
        // A task that never resolved its anim target saves nothing, and default here is a null
        // save entry.
        if (element.TriggerInteractAnimUID == 0) return default;
        
        var saveData = new TaskTriggerInteractAnimSaveData();
        // The anim UID is stored in the AnimDefID field, and the last seen phase is kept so a
        // restored task resumes from that phase.
        saveData.AnimDefID = element.TriggerInteractAnimUID;
        saveData.CurrentPhase = element.LastPhase;
        return saveData;
    }

    private bool _isSelfTargeting => Target.Number == StateNoneIndex;

    /// <summary>
    /// A negative SuccessWhen subscribes to no event, which makes the list null. Otherwise the
    /// event name is built from the prefix, the interact anim event, the phase suffix and the phase
    /// value.
    /// </summary>
    public override List<StaticString> GetEvents() => SuccessWhen < 0 ? default : new() { new StaticString($"{EventPrefixAnimExit}{InteractAnimEvent}{EventSuffixPhase}{SuccessWhen}") };
    
    protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
    {
        // Runtime state is only shown in debug builds while playing, because the task buffer only
        // exists at runtime.
        if (TaskEditorInformation.ShowRuntimeInformation && PlatformManager.HasFeature(PlatformFeatureFlags.Debug) && EditorUtility.IsPlaying)
        {
            var tasks = context.LoadWorld.EntityManager.GetBuffer<EDBTaskTriggerInteractAnimExit>(context.MainGraphEntity);

            for (var i = 0; i < tasks.Length; i++)
            {
                // Several definitions share one buffer, so only the entry created from this
                // definition is reported.
                if (tasks[i].DefinitionUID != UID) continue;

                var phase = tasks[i].LastPhase;
                // The phase is shown in brackets unless it is still None.
                if (phase != SuccessWhen) TaskRuntimeInformation.Add($"Task {(phase != TriggerAnimPhase.None ? $" ({phase})" : string.Empty)}", TaskRuntimeInformation.RuntimeState.Running);
                else TaskRuntimeInformation.Add($"Task {(phase != TriggerAnimPhase.None ? $" ({phase})" : string.Empty)}", TaskRuntimeInformation.RuntimeState.Success);
                break;
            }
        }
    }
}

/// <summary>
/// A task to exit a node that has a animation with events registered to them.
/// Those events are listened to by this task and is configured by the task definition.
/// </summary>
public partial class ESExecuteTaskTriggerInteractAnimExit : ESExecuteTask<EDBTaskTriggerInteractAnimExit>, ISystemPauseWithGame
{
    protected override void UpdateAll()
    {
        Entities
            .ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, ref DynamicBuffer<EDBTaskTriggerInteractAnimExit> tasks) =>
                {
                    for (var taskIdx = 0; taskIdx < tasks.Length; taskIdx++)
                    {
                        // Only running tasks tick; the rest keep their stored phase unchanged.
                        var controlTask = FindControlTask(in graph, in taskControls, taskIdx);
                        if (controlTask.CurrentTaskState != TaskState.Running) continue;
                        var task = tasks[taskIdx];
                        Tick(graphEntity, in graph, ref task, ref controlTask, ref controlTask.Transition);
                        // The task is a copy of the buffer element, so it has to be written back
                        // for the tick's changes to persist.
                        tasks[taskIdx] = task;
                    }
                })
                .ScheduleParallel();
    }

    /// <summary>
    /// Starts the task.
    /// 
    /// Specifically, it resets flags.
    /// </summary>
    /// <param name="graphEntity">Entity of the current graph / state that is being executed on.</param>
    /// <param name="task">The task information with infomration such as when to end the animation.</param>
    /// <param name="control">The data and flags required to run this task properly.</param>
    /// <param name="transition">Signal that this task exits a state rather than is part of the same state.</param>
    private static void Start(Entity graphEntity, ref EDBTaskTriggerInteractAnimExit task, ref EDBControlTask control, ref TransitionBlittable transition)
    {
        // Tick makes sure nothing happens first tick but keeping this code in start also makes sure it works
        // when the graph is serailzied and deserialzed when this task was in the process of being exited.
        task.State = ExitState.NotRequested;
        // Resetting to None makes sure a phase reached before a restart can't count as success
        // straight away.
        task.LastPhase = TriggerAnimPhase.None;
    }
}
