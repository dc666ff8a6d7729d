using System;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Mathematics;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public struct EDBTaskMove : ITaskComponent, IBufferElementData, IComponentTimer
{
	public TransitionBlittable TransitionWhenReached;

	public TransitionBlittable TransitionIfFailed;

	public Vector3Blittable Position;

	public FloatBlittable Rotation;

	public EntityBlittable Target;

	public bool RequestedExit;

	public bool Execute;

	public bool StartCalled;

	public Entity EffectiveTargetRoom;

	public float TimeInRoom;

	public float3 PositionValue;

	public float RotationValue;

	public TaskMoveNavPhase NavPhase;

	public float TimeStuck;

	public bool CountTowardsCapacity;

	public bool StayInInteractionGraph;

	public bool StayInInteractionSocialGroup;

	/// <summary>
	/// Zero when the definition's ResetOnFail is off; otherwise the designer's ResetOnFailTime in
	/// seconds.
	/// </summary>
	public float ResetOnFailMaxTime;

	public float ResetOnFailElapsedTime;

	public bool BlockLostStatusEffect;

	[field: SerializeField]
	[CreateProperty]
	public int DefinitionUID { get; set; }

	/// <summary>
	/// Always false, so the task is never kept running once complete.
	/// </summary>
	public bool KeepRunningIfComplete
	{
		get
		{
			return false;
		}
	}

	[field: SerializeField]
	[CreateProperty]
	public int IdxInGraph { get; set; }

	[CreateProperty]
	public float UpdateTimer { get; set; }
}

/// <summary>
/// Only these four runtime values and the graph index are saved; capacity, reset and stay flags
/// come from the definition instead.
/// </summary>
public struct TaskMoveSaveData : ITaskSaveData
{
	public int _idxInGraph;

	public float3 PositionValue;

	public float RotationValue;

	public TaskMoveNavPhase NavPhase;

	public float TimeStuck;

	public int IdxInGraph
	{
		get
		{
			return _idxInGraph;
		}
		set
		{
			_idxInGraph = value;
		}
	}
}
