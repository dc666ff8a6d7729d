/*
 * Defines a campus event check task and a system that resolves each pending task in a single pass
 * by comparing the task's CampusEvent with CampusStory.CurrentCampusEvent. Tasks whose control
 * state is already Complete or Failed are skipped. The rest go through Start, which may queue a
 * PendingEvent holding the task's DefinitionUID if the session director allows event updates.
 * Start then sets the control state, which is written back to the graph's control buffer at
 * IdxInGraph.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public struct EDBTaskStartCampusEvent
    : ITaskComponent, IBufferElementData, IComponentTimer
{
    [field: SerializeField]
    [CreateProperty]
    public int DefinitionUID { get; set; }
    public bool KeepRunningIfComplete => false;
    [field: SerializeField]
    [CreateProperty]
    public int IdxInGraph { get; set; }
    [CreateProperty]
    public float UpdateTimer { get; set; }
    /// <summary>
    /// Cast to CampusEventType when compared, so it must hold one of that enum's values.
    /// </summary>
    public int CampusEvent;
}

public partial class ESExecuteTaskStartCampusEvent
    : ESExecuteTask<EDBTaskStartCampusEvent>, ISystemPauseWithGame
{
    /// <summary>
    /// Cleared at the start of each UpdateAll, so it holds only the entries added during the
    /// current pass: one per task started while event updates are allowed.
    /// </summary>
    private readonly List<PendingEvent> _pendingEvents = new List<PendingEvent>();

    protected override void UpdateAll()
    {
        _pendingEvents.Clear();
        Entities.ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, in DynamicBuffer<EDBTaskStartCampusEvent> tasks) =>
        {
            for (int i = 0; i < tasks.Length; i++)
            {
                EDBTaskStartCampusEvent task = tasks[i];
                EDBControlTask control = taskControls[task.IdxInGraph];
                // Start always sets Complete or Failed, so a task is evaluated once and then
                // skipped on later passes while its state stays resolved.
                if (control.State == ETaskControlState.Complete || control.State == ETaskControlState.Failed)
                {
                    continue;
                }
                Start(ref control, ref task);
                taskControls[task.IdxInGraph] = control;
            }
        }).WithoutBurst().Run();
    }

    private void Start(ref EDBControlTask control, ref EDBTaskStartCampusEvent task)
    {
        SessionDirector instance = SessionDirector.Instance;
        // A missing director or disallowed updates only skips queuing. The state decision below
        // runs either way.
        if ((instance != null) && instance.allowEventUpdates)
        {
            _pendingEvents.Add(new PendingEvent()
            {
                Definition = task.DefinitionUID
            });
        }
        // The outcome does not depend on queuing. For example, if CampusEvent holds the int value
        // of the current CampusEventType, the task is Complete, and any other value makes it
        // Failed.
        control.State = CampusStory.CurrentCampusEvent == (CampusEventType)task.CampusEvent ? ETaskControlState.Complete : ETaskControlState.Failed;
    }

    private struct PendingEvent
    {
        public int Definition;
    }
}
