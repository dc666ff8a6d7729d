/*
 * Pairs an authoring task definition with the ECS buffer element it produces. Conversion and
 * validation both have empty bodies.
 */
using System;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR;


[Serializable]
public class TaskHideOffscreenTracker : TaskDefinition<EDBTaskHideOffscreenTracker>
{
    /// <summary>
    /// Writes nothing, so the element keeps whatever values the caller passed in.
    /// </summary>
    public override void CreateBlittable(ref EDBTaskHideOffscreenTracker element, GraphDefinition graph) {
    }

    protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog) {
    }
}
[Serializable]
public struct EDBTaskHideOffscreenTracker : ITaskComponent, IBufferElementData, IComponentTimer
{
    [CreateProperty]
    [field: SerializeField]
    public int DefinitionUID { get; set; }

    public bool KeepRunningIfComplete => false;

    [CreateProperty]
    [field: SerializeField]
    public int IdxInGraph { get; set; }

    /// <summary>
    /// Lacks SerializeField, so unlike the two properties above, Unity does not serialize this
    /// value.
    /// </summary>
    [CreateProperty]
    public float UpdateTimer { get; set; }
}
