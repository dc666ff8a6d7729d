/*
 * Declares two task element structs stored in Unity Entities dynamic buffers, a system class built
 * on ESExecuteTask for the first struct, and a TaskDefinition for the second.
 */
using System;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR;

/// <summary>
/// The [field: SerializeField] attributes make Unity serialize the backing fields of the
/// auto-properties.
/// </summary>
[Serializable]
public struct EDBTaskForceMole : ITaskComponent, IBufferElementData, IComponentTimer
{
    [CreateProperty]
    [field: SerializeField]
    public int DefinitionUID { get; set; }

    /// <summary>
    /// Get-only, with no initializer or constructor, so it reads false for every instance.
    /// </summary>
    public bool KeepRunningIfComplete { get; }

    [CreateProperty]
    [field: SerializeField]
    public int IdxInGraph { get; set; }

    /// <summary>
    /// Unlike the two properties above it, this one has no SerializeField, so Unity serialization
    /// does not store it.
    /// </summary>
    [CreateProperty]
    public float UpdateTimer { get; set; }

    public EntityBlittable StoreCharacterTo;
}

public class ESExecuteTaskForceMole : ESExecuteTask<EDBTaskForceMole>, ISystemPauseWithGame
{
    private EndSimulationEntityCommandBufferSystem _barrier;

    protected override void OnCreate()
    {
    }

    protected override void UpdateAll()
    {
    }

    private static void Start(Entity graphEntity, in EDBTaskForceMole task, ref EDBControlTask control,
        EntityCommandBuffer ecb)
    {
    }
}

[Serializable]
public struct EDBTaskForwardAnimEvents : ITaskComponent, IBufferElementData, IComponentTimer
{
    [CreateProperty]
    [field: SerializeField]
    public int DefinitionUID { get; set; }

    /// <summary>
    /// Get-only with no initializer, so it is false for every instance.
    /// </summary>
    public bool KeepRunningIfComplete { get; }

    [CreateProperty]
    [field: SerializeField]
    public int IdxInGraph { get; set; }

    [CreateProperty]
    public float UpdateTimer { get; set; }

    public ForwardAnimEvents Settings;
}

[Serializable]
public class TaskForwardAnimEventsDefinition : TaskDefinition<EDBTaskForwardAnimEvents>
{
    public ForwardAnimEventsDefinition Settings;

    /// <summary>
    /// The element is passed by ref, so any writes here change the caller's element rather than a
    /// copy.
    /// </summary>
    public override void CreateBlittable(ref EDBTaskForwardAnimEvents element, GraphDefinition graph)
    {
    }

    protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
    {
    }
}
