/*
 * Drives graph tasks that react to fire events. A listener on FlammableEvent.OnFire enables the
 * system. Each update then walks the task buffer of every running graph, ticks each unfinished
 * task, and writes the task and its control entry back. The task class forwards on the same
 * channel it listens to.
 */
using System;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Profiling;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public class TaskGameEvent_FireStarted : TaskGameEvent_Base<EDBTaskGameEvent_FireStarted>
{
    protected override void ValidateDataInternal(GraphDefinition? context,
        StateDefinition? state,
        bool withRuntimeLog)
    {
        // note: forward event channel
        this.IDEventToForward = this.IDEvent;

        // The forwarding id is set first, so it is already in place when base validation runs.
        base.ValidateDataInternal(context, state, withRuntimeLog);
    }
}

/// <summary>
/// There is one element per fire-started task in a graph entity's buffer; IdxInGraph indexes that
/// graph's EDBControlTask buffer, which holds the task's state.
/// </summary>
[Serializable]
public struct EDBTaskGameEvent_FireStarted : IEDBTaskGameEvent_Base, ITaskComponent, IBufferElementData, IComponentTimer
{
    [field: SerializeField]
    [CreateProperty]
    public int IdxInGraph { get; set; }

    [CreateProperty]
    public float UpdateTimer { get; set; }

    [field: SerializeField]
    [CreateProperty]
    public int DefinitionUID { get; set; }

    public bool Triggered { get; set; }

    [field: SerializeField]
    public TransitionBlittable TransitionWhenTrue { get; set; }

    /// <summary>
    /// This is a constant false with no backing field, so ExecuteTasks skips the task once its
    /// control state is complete.
    /// </summary>
    public bool KeepRunningIfComplete => false;
}

public partial class ESExecuteTaskGameEvent_FireStarted
    : ESExecuteTaskGameEvent_Base<EDBTaskGameEvent_FireStarted, TaskGameEvent_FireStarted>
{
    private EntityQuery eqInEventsOfInterest;
    private ProfilerMarker pmTasksGameEventFireStarted;

    protected override void UpdateAll()
    {
        // Run executes on the main thread, so any scheduled jobs touching these components must
        // finish first.
        Dependency.Complete();

        // This matches entities holding an ECGraph plus both buffers, and stores the query in
        // eqInEventsOfInterest.
        Entities
            .WithoutBurst()
            .WithStoreEntityQueryInField(ref eqInEventsOfInterest)
            .ForEach((Entity graphEntity, ref ECGraph graph,
                ref DynamicBuffer<EDBTaskGameEvent_FireStarted> tasks,
                ref DynamicBuffer<EDBControlTask> taskControls) =>
            {
                ExecuteTasks(graphEntity, ref graph, ref tasks, ref taskControls);
            }).Run();
    }

    protected override void RegisterEvents(GameEvents gameEvents)
    {
        gameEvents.AddListener<FlammableEvent.OnFire>(OnFireStarted);
    }

    protected override void UnregisterEvents(GameEvents gameEvents)
    {
        gameEvents.RemoveListener<FlammableEvent.OnFire>(OnFireStarted);
    }

    private void ExecuteTasks(Entity graphEntity, ref ECGraph graph,
        ref DynamicBuffer<EDBTaskGameEvent_FireStarted> tasks, ref DynamicBuffer<EDBControlTask> taskControls)
    {
        // A graph that is not running leaves all its tasks and controls untouched.
        if (!graph.IsRunning)
            return;

        for (int i = 0; i < tasks.Length; i++)
        {
            var task = tasks[i];
            // The control is found by the task's graph index, not by i; for example, task 0 with
            // IdxInGraph 3 reads taskControls[3].
            var control = taskControls[task.IdxInGraph];
            if (Complete(control.State) && !task.KeepRunningIfComplete)
                continue;

            // Each task gets a fresh default transition, so one task's result cannot carry into
            // the next.
            TransitionBlittable transition = default;
            Tick(graphEntity, ref task, ref control, ref transition);
            // The task is a struct copy, so changes made by Tick are lost unless written back; the
            // same holds for the control below.
            tasks[i] = task;
            // While the graph is resetting, Tick still runs but the control is not advanced with
            // the transition.
            if (!graph.IsResettingMode)
                UpdateTask(ref control, transition);
            taskControls[task.IdxInGraph] = control;
        }
    }

    private void OnFireStarted(FlammableEvent.OnFire e)
    {
        // Enabling the system lets its next update run the tasks.
        this.Enabled = true;
    }
}
