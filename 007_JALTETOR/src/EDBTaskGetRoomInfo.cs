/*
 * Pairs the runtime buffer element for a room-info task with its serializable authoring definition
 * and its executing system. The definition holds dynamic sources for a centre position and a
 * floor-area location, and the element has blittable fields with matching names.
 */
using System;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Profiling;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public struct EDBTaskGetRoomInfo : ITaskComponent, IBufferElementData, IComponentTimer
{
	public Vector3Blittable StoreCentreTo;

	public EntityBlittable FloorArea;

	public bool KeepRunningIfComplete => false;

	[field: SerializeField]
	[CreateProperty]
	public int DefinitionUID { get; set; }

	[field: SerializeField]
	[CreateProperty]
	public int IdxInGraph { get; set; }

	[CreateProperty]
	public float UpdateTimer { get; set; }
}

[Serializable]
public class TaskGetRoomInfoDefinition : TaskDefinition<EDBTaskGetRoomInfo>
{
	protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog) { }
	/// <summary>
	/// SerializeReference stores the field by reference, so a subclass of DynamicVector3 keeps its
	/// own fields when serialized.
	/// </summary>
	[SerializeReference]
	public DynamicVector3 StoreCentreTo;

	[SerializeReference]
	public DynamicEntity_Location FloorArea;
}

public class ESExecuteTaskGetRoomInfo : ESExecuteTask<EDBTaskGetRoomInfo>, ISystemPauseWithGame
{
	protected override void UpdateAll() { }
	private EntityQuery query;

	private ProfilerMarker updateMarker;
}
