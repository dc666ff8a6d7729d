/*
 * Runtime data for one plot-completed task, stored as a dynamic buffer element on a graph entity,
 * with the same members as the open-staff-CV task plus a Room number.
 */
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR;

[System.Serializable]
public struct EDBTaskGameEvent_PlotCompleted : IEDBTaskGameEvent_Base, ITaskComponent, IBufferElementData, IComponentTimer
{
    /// <summary>
    /// A public field, so Unity serializes it; TaskGameEvent_PlotCompleted reports negative values
    /// as errors.
    /// </summary>
    public int Room;
    [field: SerializeField] [CreateProperty] public int IdxInGraph { get; set; }
    [CreateProperty] public float UpdateTimer { get; set; }
    [field: SerializeField] [CreateProperty] public int DefinitionUID { get; set; }
    /// <summary>
    /// Has no serialize attribute, so it is runtime-only state.
    /// </summary>
    public bool Triggered { get; set; }
    [field: SerializeField] public TransitionBlittable TransitionWhenTrue { get; set; }
    public bool KeepRunningIfComplete => false;
}
