/*
 * Runtime data for one open-staff-CV task, stored as a dynamic buffer element on a graph entity;
 * ESExecuteTaskGameEvent_OpenStaffCV queries these buffers together with the graph's control-task
 * buffer.
 */
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR;

[System.Serializable]
public struct EDBTaskGameEvent_OpenStaffCV : IEDBTaskGameEvent_Base, ITaskComponent, IBufferElementData, IComponentTimer
{
    [field: SerializeField] [CreateProperty] public int IdxInGraph { get; set; }
    [CreateProperty] public float UpdateTimer { get; set; }
    [field: SerializeField] [CreateProperty] public int DefinitionUID { get; set; }
    /// <summary>
    /// Unlike IdxInGraph and DefinitionUID, this has no [field: SerializeField], so Unity does not
    /// serialize it and it holds runtime state only.
    /// </summary>
    public bool Triggered { get; set; }
    [field: SerializeField] public TransitionBlittable TransitionWhenTrue { get; set; }
    /// <summary>
    /// A constant false, the same for every task of this type.
    /// </summary>
    public bool KeepRunningIfComplete => false;
}
