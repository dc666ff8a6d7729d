/*
 * Defines two task components, one for leaving an activity and one for leaving campus, stored as
 * entity buffer elements and each paired with a serializable definition. Each component holds its
 * definition UID, its index in the graph and an update timer. Neither definition adds checks
 * during validation.
 */
namespace JALTETOR;

using System;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

[Serializable]
public struct EDBTaskLeaveActivity :
	ITaskComponent,
	IBufferElementData,
	IComponentTimer
{
	[field: SerializeField]
	[CreateProperty]
	public int DefinitionUID { get; set; }

	public bool KeepRunningIfComplete => false;

	[field: SerializeField]
	[CreateProperty]
	public int IdxInGraph { get; set; }

	[CreateProperty]
	public float UpdateTimer { get; set; }
}

[Serializable]
public class TaskLeaveActivityDefinition : TaskDefinition<EDBTaskLeaveActivity>
{
	protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog) { }
}

[Serializable]
public struct EDBTaskLeaveCampus :
	ITaskComponent,
	IBufferElementData,
	IComponentTimer
{
	[field: SerializeField]
	[CreateProperty]
	public int DefinitionUID { get; set; }

	public bool KeepRunningIfComplete => false;

	[field: SerializeField]
	[CreateProperty]
	public int IdxInGraph { get; set; }

	[CreateProperty]
	public float UpdateTimer { get; set; }
}

[Serializable]
public class TaskLeaveCampus : TaskDefinition<EDBTaskLeaveCampus>
{
	protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog) { }
	/// <summary>
	/// SerializeReference lets Unity store whichever concrete subclass is assigned here, not just
	/// the base departure method type.
	/// </summary>
	[SerializeReference]
	public DepartureMethodDefinition Method;
}
