/*
 * Declares a task buffer element for objective completion, the serializable definition that
 * authors it, and an execution system typed on that element. The element holds an
 * ObjectiveCompletion kind, a DisableOwner flag, the definition UID, its index in the graph and an
 * IComponentTimer update timer. The definition mirrors only the kind and the flag.
 */
using System;
using System.Runtime.InteropServices;
using GalmeVo;
using BELLENO;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Rendering;
using Unity.Burst;
using Unity.Burst.Intrinsics;
using Unity.Collections;
using Unity.Entities;
using Unity.Jobs;
using Unity.Mathematics;
using Unity.Profiling;
using Unity.Properties;
using UnityEngine;
using Random = Unity.Mathematics.Random;

namespace JALTETOR;

[System.Serializable]
public struct EDBTaskObjective_Complete : ITaskComponent, IBufferElementData, IComponentTimer
{
	/// <summary>
	/// CreateProperty exposes the auto-property to Unity Properties, and field: SerializeField lets
	/// Unity serialize its hidden backing field.
	/// </summary>
	[CreateProperty]
	[field: SerializeField]
	public int DefinitionUID { get; set; }

	public ObjectiveCompletion Type;

	public bool DisableOwner;

	[CreateProperty]
	[field: SerializeField]
	public int IdxInGraph { get; set; }

	/// <summary>
	/// A get-only expression returning false, so every instance reports the same value and it takes
	/// no serialized storage.
	/// </summary>
	public bool KeepRunningIfComplete => false;

	[CreateProperty]
	public float UpdateTimer { get; set; }
}
[System.Serializable]
public class TaskObjective_CompleteDefinition : TaskDefinition<EDBTaskObjective_Complete>
{
	protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog) { }
	public ObjectiveCompletion Type;

	public bool DisableOwner;

	public override void CreateBlittable(ref EDBTaskObjective_Complete element, GraphDefinition graph)
	{
	}
}
public class ESExecuteTaskObjective_Complete : ESExecuteTask<EDBTaskObjective_Complete>
{
	protected override void UpdateAll() { }
	private EntityQuery graphQuery;

	private ProfilerMarker profilerMarker;

	private static void Start(Entity graphEntity, Graph graph, [In] ref EDBTaskObjective_Complete task, ref EDBControlTask control, EntityCommandBuffer commandBuffer)
	{
	}
}
