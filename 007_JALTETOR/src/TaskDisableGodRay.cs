/*
 * Pairs a graph task definition that does no validation with its buffer element, which holds the
 * definition id, the index in the graph and an update timer; the task is not kept running once
 * complete.
 */
using System;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public class TaskDisableGodRay : TaskDefinition<EDBTaskDisableGodRay>
{
	protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
	{
	}
}

[Serializable]
public struct EDBTaskDisableGodRay : ITaskComponent, IBufferElementData, IComponentTimer
{
	[field: SerializeField]
	[CreateProperty]
	public int DefinitionUID { get; set; }

	[field: SerializeField]
	[CreateProperty]
	public int IdxInGraph { get; set; }

	public bool KeepRunningIfComplete => false;

	[CreateProperty]
	public float UpdateTimer { get; set; }
}
