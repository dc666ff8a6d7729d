/*
 * Defines the dynamic-buffer element for a leave-group task and its serialized definition. Both
 * carry an AlsoLeaveActivity setting: a plain bool on the element and a StaticBool reference on
 * the definition.
 */
using System;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public struct EDBTaskLeaveGroup : ITaskComponent, IBufferElementData, IComponentTimer
{
	/// <summary>
	/// Always false, so the task is not kept running once it completes.
	/// </summary>
	public bool KeepRunningIfComplete => false;
	public bool AlsoLeaveActivity;

	[CreateProperty]
	[field: SerializeField]
	public int DefinitionUID { get; set; }

	[CreateProperty]
	[field: SerializeField]
	public int IdxInGraph { get; set; }

	/// <summary>
	/// Only this property lacks SerializeField, unlike the two ids above.
	/// </summary>
	[CreateProperty]
	public float UpdateTimer { get; set; }
}
[Serializable]
public class TaskLeaveGroupDefinition : TaskDefinition<EDBTaskLeaveGroup>
{
	protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog) { }
	[SerializeReference]
	public StaticBool AlsoLeaveActivity;
}
