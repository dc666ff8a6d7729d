/*
 * Wraps a Unity NavMeshAgent, held in Agent, inside a MonoBehaviour so callers can read and set
 * its velocity, speed, path state, radius and avoidance type through pass-through properties.
 * Enabled and IsOnNavMesh answer false when no agent is set. The other pass-through properties
 * dereference Agent directly. Move requests are described by the nested MoveToRequest type, and
 * navigation state sits in public fields beside it: end position and rotation, arrival distance,
 * room destinations and teleport settings.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using BELLENO.Core.Utils;
using Unity.Collections;
using Unity.Entities;
using Unity.Mathematics;
using Unity.Profiling;
using UnityEngine;
using UnityEngine.AI;

namespace JALTETOR;

public class NavMeshAgentWrapper : MonoBehaviour
{
	/// <summary>
	/// Bundles the arguments of one move into a single object: target position, facing rotation,
	/// result callback, arrival distance and the capacity flag. The wrapper holds at most one of
	/// these, in _moveToRequest.
	/// </summary>
	private class MoveToRequest
	{
		public float3 Position;

		public float Rotation;

		public INavPathResult Callback;

		public float ArrivalDistance;

		public bool CountTowardsCapacity;
	}

	private static ProfilerMarker _NavMeshAgentWrapper_SyncFrom_Marker;

	private static ProfilerMarker _NavMeshAgentWrapper_SyncFrom_SamplePathPosition_Marker;

	private static ProfilerMarker _NavMeshAgentWrapper_MoveTo_Marker;

	private static ProfilerMarker _NavMeshAgentWrapper_GoingToRoom_Marker;

	private static ProfilerMarker _NavMeshAgentWrapper_StopGoingToRoom_Marker;

	private static ProfilerMarker _NavMeshAgentWrapper_OnReachedTarget_Marker;

	private static ProfilerMarker _NavMeshAgentWrapper_OnPathfindFailed_Marker;

	private static ProfilerMarker _NavMeshAgentWrapper_CallCompleteCallback_Marker;

	private static ProfilerMarker _NavMeshAgentWrapper_Halt_Marker;

	private static ProfilerMarker _NavMeshAgentWrapper_RefreshKinematic_Marker;

	private const float LARGE_DISTANCE = 2f;

	private const float SMALL_DISTANCE = 0.001f;

	private const float IDLE_DISTANCE = 0.3f;

	public const float SAMPLE_PATH_DISTANCE = 1f;

	/// <summary>
	/// 255 sets the low eight bits of an area mask, so areas 0 through 7 are included when
	/// sampling.
	/// </summary>
	public const int SAMPLE_PATH_MASK = 255;

	private const float WAYPOINT_STOPPING_DISTANCE = 0.1f;

	private Entity _entity;

	private INavPathResult _callback;

	public float3 EndPosition;

	public float EndRotation;

	public float ArrivalDistance;

	public bool CountTowardsCapacity;

	public Entity RoomDestination;

	public Entity PrevRoomDestination;

	public float3 LastSetDestination;

	public Transform Transform;

	public bool IsNavigating;

	public bool HasProcessedMoveRequest;

	public bool PathRequestFromSave;

	public bool AllowTeleport;

	public float LastTeleportTime;

	private static NavPathConfig _debugConfig;

	/// <summary>
	/// Static, so one corners buffer is shared by every wrapper instance rather than allocated per
	/// agent.
	/// </summary>
	private static Vector3[] _pathRequestCornersCache;

	private List<WaypointLink> _waypointPath;

	private int _waypointPathSetFrame;

	private float _cachedStoppingDistance;

	private bool _cachedUpdatePosition;

	private bool _cachedUpdateRotation;

	private float _cachedSpeed;

	private float _cachedRadius;

	private bool _kinematicReadyAtInteraction;

	private MoveToRequest _moveToRequest;

	/// <summary>
	/// Only allowTeleport is kept; the owner argument is not stored anywhere in the shown code.
	/// </summary>
	public NavMeshAgentWrapper(CharacterInstance owner, bool allowTeleport)
	{
		AllowTeleport = allowTeleport;
	}

	/// <summary>
	/// Set only from inside this class. Most properties below read Agent without a null check, so
	/// using them before an agent is assigned throws a NullReferenceException.
	/// </summary>
	public NavMeshAgent Agent { get; private set; }

	private bool _isSuperKinematic { get; set; }

	private bool _isBaseKinematic { get; set; }

	/// <summary>
	/// Reports false in every state; it does not read _isBaseKinematic or _isSuperKinematic.
	/// </summary>
	public bool IsKinematic => false;

	/// <summary>
	/// Reads false when Agent is null. Assigning while Agent is null is ignored without an error,
	/// so the value is not remembered for a later agent.
	/// </summary>
	public bool Enabled
	{
		get => Agent != null && Agent.enabled;
		set
		{
			if (Agent != null)
			{
				Agent.enabled = value;
			}
		}
	}

	/// <summary>
	/// The agent's Vector3 velocity becomes a float3 through the implicit conversion in
	/// Unity.Mathematics.
	/// </summary>
	public float3 Velocity => Agent.velocity;

	public float RemainingDistance => Agent.remainingDistance;

	/// <summary>
	/// Writes go straight to the agent, so a new speed takes effect on the agent's next update.
	/// </summary>
	public float Speed { get => Agent.speed; set => Agent.speed = value; }

	public bool PathPending => Agent.pathPending;

	public float3 PathEndPosition => Agent.pathEndPosition;

	public float StoppingDistance => Agent.stoppingDistance;

	public ObstacleAvoidanceType AvoidanceType { get => Agent.obstacleAvoidanceType; set => Agent.obstacleAvoidanceType = value; }

	public NavMeshPathStatus PathStatus => Agent.pathStatus;

	public float Radius => Agent.radius;

	public bool HasPath => Agent.hasPath;

	/// <summary>
	/// Whether the agent stands on the navmesh; maxDistance is the tolerance the caller allows.
	/// </summary>
	public bool IsOnNavMesh(float maxDistance)
	{
		// The answer comes only from Agent.isOnNavMesh, and is false when no agent is assigned.
		return Agent != null && Agent.isOnNavMesh;
	}

	private bool IsRotationValid => false;

	public float EstimatedDistance { get; private set; }

	public bool CachedActiveAndEnabled { get; private set; }

	private bool EnableAgent
	{
		set
		{
		}
	}

	public WaypointInfo CurrentWaypoint { get; private set; }

	public bool InWaypointKinematicEdge { get; private set; }

	public float CachedStoppingDistance
	{
		get
		{
			return 0f;
		}
		private set
		{
		}
	}

	public bool CachedUpdatePosition
	{
		get
		{
			return false;
		}
		private set
		{
		}
	}

	public bool CachedUpdateRotation
	{
		get
		{
			return false;
		}
		private set
		{
		}
	}

	public float CachedSpeed
	{
		get
		{
			return 0f;
		}
		private set
		{
		}
	}

	public float CachedRadius
	{
		get
		{
			return 0f;
		}
		private set
		{
		}
	}

	public bool KinematicReadyAtInteraction
	{
		get
		{
			return false;
		}
		set
		{
		}
	}

	private void OnEnable()
	{
	}

	private void OnDisable()
	{
	}

	public void Initialize(Entity entity, NavPathConfig config, int areaMask)
	{
	}

	public void PostUpdateSync([In] ref ECNavPath navPath, ref NativeList<Entity> outOfNavmeshEntities, ref NativeList<Entity> lostEntities)
	{
	}

	public void RotateTowards(Vector3 direction, float deltaTime)
	{
	}

	public void MoveTo(float3 position, INavPathResult callback, float arrivalDistance = 0f, bool countTowardsCapacity = true)
	{
	}

	public void MoveTo(float3 position, float rotation, INavPathResult callback, float arrivalDistance = 0f, bool countTowardsCapacity = true)
	{
	}

	public void Halt(bool skipCallback = false)
	{
	}

	public void ResumeMoveTo(Vector3 destination)
	{
	}

	private void MoveToInternal(float3 position, float rotation, INavPathResult callback, float arrivalDistance, bool countTowardsCapacity)
	{
	}

	private bool SetPath()
	{
		return false;
	}

	private bool GoToNextWaypoint()
	{
		return false;
	}

	private void SetKinematicEdge(bool inKinematicEdge, bool setAgent)
	{
	}

	private bool AgentSetDestination(float3 destination)
	{
		return false;
	}

	private void GoingToRoom(Entity room, bool countTowardsCapacity)
	{
	}

	private void StopGoingToRoom()
	{
	}

	private void OnReachedTarget()
	{
	}

	private void OnPathfindFailed()
	{
	}

	private void CallCompleteCallback(EPathStatus status)
	{
	}

	public void CancelCallback()
	{
	}

	public void RefreshKinematic()
	{
	}

	public void RemoveFromNavWorld()
	{
	}

	public void PutBackInNavWorld()
	{
	}

	public void SetKinematic(bool value)
	{
	}

	public void SetSuperKinematic(bool value)
	{
	}

	public void Warp(float3 position)
	{
	}

	private void WarpInternal(float3 position)
	{
	}

	public void SetAcceleration(float acceleration)
	{
	}

	public void SetAreaMask(int areaMask)
	{
	}

	public void DebugDraw()
	{
	}

	public void DisplayDebugInfo(DebugWindowManager.DebugWindow window)
	{
	}

	/// <summary>
	/// The result is nullable and this body returns null, so callers need a null check before
	/// handing the value to Load.
	/// </summary>
	public CharacterNavigationSaveData? Save()
	{
		return null;
	}

	/// <summary>
	/// [In] ref passes the save struct by reference without copying it, and marks it as input only.
	/// </summary>
	public void Load([In] ref CharacterNavigationSaveData navigationSaveData)
	{
	}
}
