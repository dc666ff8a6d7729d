/*
 * Pairs an authoring task definition with the ECS buffer element it produces; conversion and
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
public class TaskHideRoomBuildVisualisation : TaskDefinition<EDBTaskHideRoomBuildVisualisation>
{
    /// <summary>
    /// Assigns no fields, so the element stays exactly as the caller supplied it.
    /// </summary>
    public override void CreateBlittable(ref EDBTaskHideRoomBuildVisualisation element, GraphDefinition graph) {
    }

    protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog) {
    }
}
[Serializable]
public struct EDBTaskHideRoomBuildVisualisation : ITaskComponent, IBufferElementData, IComponentTimer
{
    [CreateProperty]
    [field: SerializeField]
    public int DefinitionUID { get; set; }

    public bool KeepRunningIfComplete => false;

    [CreateProperty]
    [field: SerializeField]
    public int IdxInGraph { get; set; }

    /// <summary>
    /// Has no SerializeField attribute, so Unity does not serialize this timer, unlike
    /// DefinitionUID and IdxInGraph.
    /// </summary>
    [CreateProperty]
    public float UpdateTimer { get; set; }
}
