/*
 * Defines the ghost-spawned task and its buffer element, built the same way as the fire-started
 * ones. The class forwards on the channel it listens to, and the element holds its graph index,
 * timer, definition id, trigger flag and transition.
 */
using System;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public class TaskGameEvent_GhostSpawned : TaskGameEvent_Base<EDBTaskGameEvent_GhostSpawned>
{
    protected override void ValidateDataInternal(GraphDefinition? context,
        StateDefinition? state,
        bool withRuntimeLog)
    {
        // note: forward event channel
        this.IDEventToForward = this.IDEvent;

        base.ValidateDataInternal(context, state, withRuntimeLog);
    }
}

[Serializable]
public struct EDBTaskGameEvent_GhostSpawned : IEDBTaskGameEvent_Base, ITaskComponent, IBufferElementData, IComponentTimer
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
    /// This is a constant false rather than a stored field, so it takes no space in the buffer and
    /// cannot differ per task.
    /// </summary>
    public bool KeepRunningIfComplete => false;
}
