/*
 * Defines a hire-cancelled game-event task as a serializable definition carrying a staff type, a
 * blittable buffer element for entities, and an executor that pairs the two through
 * ESExecuteTaskGameEvent_Base.
 */
using System;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public class TaskGameEvent_HireCancelled : TaskGameEvent_Base<EDBTaskGameEvent_HireCancelled>
{
    public EStaffType StaffType;

    protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
    {
    }
}

/// <summary>
/// Being an IBufferElementData, it is held in a per-entity dynamic buffer, so one entity can carry
/// several such tasks.
/// </summary>
[Serializable]
public struct EDBTaskGameEvent_HireCancelled : IEDBTaskGameEvent_Base, ITaskComponent, IBufferElementData, IComponentTimer
{
    public bool KeepRunningIfComplete
    {
        get
        {
            // default(bool) is false, so this property always reports false.
            return default(bool);
        }
    }

    [CreateProperty]
    [field: SerializeField]
    public int IdxInGraph { get; set; }

    [CreateProperty]
    public float UpdateTimer { get; set; }

    [CreateProperty]
    [field: SerializeField]
    public int DefinitionUID { get; set; }

    public bool Triggered { get; set; }

    [field: SerializeField]
    public TransitionBlittable TransitionWhenTrue { get; set; }
}

public class ESExecuteTaskGameEvent_HireCancelled : ESExecuteTaskGameEvent_Base<EDBTaskGameEvent_HireCancelled, TaskGameEvent_HireCancelled>
{
    /// <summary>
    /// Instance fields, so their values are shared across every call made on one executor rather
    /// than kept per entity.
    /// </summary>
    private EStaffType _staffType;
    private bool _eventHit;

    protected override void UpdateAll()
    {
    }

    /// <summary>
    /// Takes the task by in, so it can read the element but not write it back, whereas Tick gets it
    /// by ref together with control and transition.
    /// </summary>
    protected void Start(Entity graphEntity, in EDBTaskGameEvent_HireCancelled task, ref EDBControlTask control)
    {
    }

    protected override void Tick(Entity graphEntity, ref EDBTaskGameEvent_HireCancelled task, ref EDBControlTask control, ref TransitionBlittable transition)
    {
    }

    protected override void RegisterEvents(GameEvents gameEvents)
    {
    }

    protected override void UnregisterEvents(GameEvents gameEvents)
    {
    }

    private void OnHireCancelled(CharacterEvents.Staff.HireCancelled e)
    {
    }
}
