/*
 * Declares two task components, for finding a patient and for finding a training item, both kept
 * as dynamic buffer elements on entities. It also declares an authoring definition and an
 * execution system for the patient search. The definition is tied to the find-patient struct
 * through its generic base. Each struct carries a success transition, a failure transition, an
 * entity slot to store the result in, its graph position and an update timer.
 */
using System;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Utils;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public struct EDBTaskFindPatient : ITaskComponent, IBufferElementData, IComponentTimer
{
	public TransitionBlittable TransitionIfFound;

	public TransitionBlittable TransitionIfNone;

	public EntityBlittable StoreTo;

	public SNodeSearch Search;

	public PatientFilterBlittable Filter;

	public SelectMethod Method;

	public EntityBlittable ClosestToEntity;

	[CreateProperty]
	[field: SerializeField]
	public int DefinitionUID { get; set; }

	/// <summary>
	/// Always false, so this task does not report that it keeps running once complete.
	/// </summary>
	public bool KeepRunningIfComplete
	{
		get
		{
			return false;
		}
	}

	[CreateProperty]
	[field: SerializeField]
	public int IdxInGraph { get; set; }

	/// <summary>
	/// Unlike DefinitionUID and IdxInGraph, the timer has no SerializeField on its backing field,
	/// so it is exposed as a property but not serialized through that field.
	/// </summary>
	[CreateProperty]
	public float UpdateTimer { get; set; }
}
[Serializable]
public class TaskFindPatientDefinition : TaskDefinition<EDBTaskFindPatient>
{
	public NodeSearch Search;

	public PatientFilter Filter;

	public SelectMethod Method;

	/// <summary>
	/// SerializeReference stores a polymorphic DynamicEntity instance by reference rather than by
	/// value.
	/// </summary>
	[SerializeReference]
	public DynamicEntity ClosestTo;

	[SerializeReference]
	public DynamicEntity StoreTo;

	protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
	{
	}
}
public class ESExecuteTaskFindPatient : ESExecuteTask<EDBTaskFindPatient>, ISystemPauseWithGame
{
	private Unity.Mathematics.Random _random;

	private BELLENOList<Node> _candidatesCache;

	protected override void UpdateAll()
	{
	}
}
[Serializable]
public struct EDBTaskFindTrainingItem : ITaskComponent, IBufferElementData, IComponentTimer
{
	public EntityBlittable StoreTo;

	public EntityBlittable SearchLocation;

	public TransitionBlittable TransitionOnSuccess;

	public TransitionBlittable TransitionOnFail;

	/// <summary>
	/// Always false, as for the patient search.
	/// </summary>
	public bool KeepRunningIfComplete
	{
		get
		{
			return false;
		}
	}

	[CreateProperty]
	[field: SerializeField]
	public int DefinitionUID { get; set; }

	[CreateProperty]
	[field: SerializeField]
	public int IdxInGraph { get; set; }

	[CreateProperty]
	public float UpdateTimer { get; set; }
}
