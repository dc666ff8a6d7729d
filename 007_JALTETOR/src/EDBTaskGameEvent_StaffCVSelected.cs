/*
 * Declares a game-event task for a selected staff CV in three parts. A serializable authoring
 * class holds a staff type. A blittable buffer element carries the task's runtime data: graph
 * index, update timer, definition id, triggered flag and transition. An executor ties the two
 * together through its generic base and provides start, tick, event registration and Hire-handling
 * hooks.
 */
using System;
using JALTETOR.CharacterEvents.Staff;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Collections;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public class TaskGameEvent_StaffCVSelected : TaskGameEvent_Base<EDBTaskGameEvent_StaffCVSelected>
{
    /// <summary>
    /// This staff type is set during authoring. The element struct has no matching field, so the
    /// value cannot be stored in the buffer element.
    /// </summary>
    public EStaffType StaffType;

    protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
    {
    }
}
[Serializable]
public struct EDBTaskGameEvent_StaffCVSelected : IEDBTaskGameEvent_Base, ITaskComponent, IBufferElementData, IComponentTimer
{
    /// <summary>
    /// This getter-only auto-property has no initializer, and the non-partial struct has no
    /// constructor, so it is always false.
    /// </summary>
    public bool KeepRunningIfComplete { get; }
    [CreateProperty]
    [field: SerializeField]
    public int IdxInGraph { get; set; }
    /// <summary>
    /// There is no [field: SerializeField] here, so Unity does not serialize the timer's backing
    /// field. Triggered is in the same position.
    /// </summary>
    [CreateProperty]
    public float UpdateTimer { get; set; }
    [CreateProperty]
    [field: SerializeField]
    public int DefinitionUID { get; set; }
    public bool Triggered { get; set; }
    [field: SerializeField]
    public TransitionBlittable TransitionWhenTrue { get; set; }
}
public class ESExecuteTaskGameEvent_StaffCVSelected : ESExecuteTaskGameEvent_Base<EDBTaskGameEvent_StaffCVSelected, TaskGameEvent_StaffCVSelected>
{
    private EStaffType _staffType;
    private bool _eventHit;

    protected override void UpdateAll()
    {
    }

    protected void Start(Entity graphEntity, in EDBTaskGameEvent_StaffCVSelected task, ref EDBControlTask control)
    {
    }
    protected override void Tick(Entity graphEntity, ref EDBTaskGameEvent_StaffCVSelected task, ref EDBControlTask control, ref TransitionBlittable transition)
    {
    }
    protected override void RegisterEvents(GameEvents gameEvents)
    {
    }
    protected override void UnregisterEvents(GameEvents gameEvents)
    {
    }
    private void OnHire(Hire e)
    {
    }
}
