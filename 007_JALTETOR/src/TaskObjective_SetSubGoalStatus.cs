/*
 * Declares the buffer element and serializable definition for a task that sets a sub-goal status.
 * The element holds only the definition UID, graph index and update timer. The definition keeps a
 * selection kind, a list of IInt selectors and the target ObjectiveStatus.
 */
using System;
using System.Collections.Generic;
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
public struct EDBTaskObjective_SetSubGoalStatus : ITaskComponent, IBufferElementData, IComponentTimer
{
	[CreateProperty]
	[field: SerializeField]
	public int DefinitionUID { get; set; }

	[CreateProperty]
	[field: SerializeField]
	public int IdxInGraph { get; set; }

	public bool KeepRunningIfComplete => false;

	[CreateProperty]
	public float UpdateTimer { get; set; }
}
[System.Serializable]
public class TaskObjective_SetSubGoalStatusDefinition : TaskDefinition<EDBTaskObjective_SetSubGoalStatus>
{
	protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog) { }

	public ESelectionType Type;

	/// <summary>
	/// SerializeReference lets Unity serialize each list entry by its concrete type, which a plain
	/// field of interface type could not hold.
	/// </summary>
	[SerializeReference]
	public List<IInt> Selection;

	public ObjectiveStatus Status;
}
