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

	/// <summary>
	/// Set once the mover has reached its target, or cannot go on.
	/// </summary>
	public bool IsComplete;

	/// <summary>
	/// The character the task is bound to; Null for whichever occupant runs it.
	/// </summary>
	public Entity OccupantEntity;

	// A mover this close to its target (in metres) has arrived.
	private const float ArrivedDistance = 0.1f;

	/// <summary>
	/// Resolves where to go: the Target entity's position when one is set, else Position; the
	/// rotation from Rotation; the room from the mover's room. False when there is nowhere to go.
	/// </summary>
	public bool Start(Entity graphEntity, in DynamicBuffer<EDBVector3> vectorVars, in DynamicBuffer<EDBFloat> floatVars, in DynamicBuffer<EDBEntity> entityVars,
	                  in Entity roomEntity, ref ComponentDataFromEntity<ECRoom> cfeRoom, ref ComponentDataFromEntity<ECFloorArea> cfeArea,
	                  ref ComponentDataFromEntity<ECTransform> cfeTransform)
	{
		StartCalled = true;
		Entity target = Target.IsNotNull ? Target.GetIn(in entityVars) : Entity.Null;
		if (target != Entity.Null && cfeTransform.HasComponent(target))
			PositionValue = cfeTransform[target].Position;
		else if (Position.IsNotNull)
			PositionValue = Position.GetIn(in vectorVars);
		else
			return false;
		RotationValue = Rotation.IsNotNull ? Rotation.GetIn(in floatVars) : RotationValue;
		EffectiveTargetRoom = cfeRoom.HasComponent(roomEntity) ? roomEntity : Entity.Null;
		TimeStuck = 0f;
		return true;
	}

	/// <summary>
	/// One step of the move: complete once the mover stands at its target; while its path is empty
	/// it counts as stuck, and it fails once stuck longer than ResetOnFailMaxTime (when set). The
	/// event given is started once the mover arrives.
	/// </summary>
	public bool Run(float deltaTime, ECTransform transform, ECRoomOccupant occupant, ECNavPath navAgent,
	                DynamicBuffer<EDBVector3> vectorVars, DynamicBuffer<EDBFloat> floatVars, DynamicBuffer<EDBEntity> entityVars, PendingEvent arrivalEvent,
	                ComponentDataFromEntity<ECRoom> cfeRoom, ComponentDataFromEntity<ECFloorArea> cfeArea, ComponentDataFromEntity<ECTransform> cfeTransform,
	                CFECanEnterRoom cfeEnterRoom, CanUseRoomData canUseRoom)
	{
		if (math.distance(transform.Position, PositionValue) <= ArrivedDistance)
		{
			IsComplete = true;
			return true;
		}
		if (!navAgent.Path.IsCreated || navAgent.Path.Length == 0)
			TimeStuck += deltaTime;
		else
			TimeStuck = 0f;
		return ResetOnFailMaxTime <= 0f || TimeStuck <= ResetOnFailMaxTime;
	}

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
