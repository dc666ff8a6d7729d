/*
 * Buffer element holding the runtime data of one blueprint valid-drag task in a graph: its index
 * in the graph, an update timer, a definition UID, a triggered flag and the transition taken when
 * the condition holds.
 */
using JALTETOR.BuildEvents.Build.Room;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR;

[System.Serializable]
public struct EDBTaskGameEvent_BlueprintValidDrag : IEDBTaskGameEvent_Base, ITaskComponent, IBufferElementData, IComponentTimer
{
    /// <summary>
    /// Fixed to false for every instance; it has no backing field, so it is not serialized.
    /// </summary>
    public bool KeepRunningIfComplete => false;

    [field: SerializeField]
    [field: CreateProperty]
    public int IdxInGraph { get; set; }

    [field: CreateProperty]
    public float UpdateTimer { get; set; }

    [field: SerializeField]
    [field: CreateProperty]
    public int DefinitionUID { get; set; }
    /// <summary>
    /// Unlike its neighbours, this flag is neither serialized nor exposed as a property.
    /// </summary>
    public bool Triggered { get; set; }

    [field: SerializeField]
    public TransitionBlittable TransitionWhenTrue { get; set; }
}
