/*
 * Client-side system that works with ECLookAt data, scheduled in ShootPresentationSync after
 * ESCharacterMovementPostPhysics. Its ShouldRun gate is true only while a client world is in game.
 * At creation it caches the end-of-simulation command buffer system, and it defines a private
 * record for candidate entities.
 */
using BELLENO.Core;
using Unity.Entities;
using Unity.Mathematics;
using UnityEngine;
using Random = Unity.Mathematics.Random;

namespace JALTETOR;

[UpdateInGroup(typeof(ShootPresentationSync))]
[UpdateAfter(typeof(ESCharacterMovementPostPhysics))]
[UpdateAfter(typeof(ShootPresentationSync))]
public class ESLookSearch : SystemBase, ISystemPauseWithGameConditional
{
	/// <summary>
	/// Candidate record that keeps an entity together with its position, the room it is in, an
	/// importance weight and its cluster entity.
	/// </summary>
	private struct EntityOfInterest
	{
		public Entity Entity;

		public Vector3 EntityPosition;

		public Entity InRoom;

		public float Importance;

		public Entity Cluster;
	}

	private EndSimulationEntityCommandBufferSystem _barrier;

	private int _updateFrameCount;

	private int _nextUpdateFrame;

	private ComponentDataFromEntity<ECCharacterClusterMember> _cfeCluster;

	public void OnPostLoad()
	{
	}

	protected override void OnCreate()
	{
		// Fetched once and cached; GetExistingSystem does not create the system, so this stays
		// null if the world lacks it.
		_barrier = base.World.GetExistingSystem<EndSimulationEntityCommandBufferSystem>();
	}

	public bool ShouldRun
	{
		get
		{
			// Non-client worlds return false immediately, so the ClientData singleton is only read
			// on clients.
			if (base.World.IsClient())
			{
				ClientData singleton = GetSingleton<ClientData>();
				return singleton.World.Is() && singleton.ClientState == EClientState.InGame && singleton.ClientGameState == EClientGameState.InGame;
			}
			return false;
		}
	}

	protected override void OnUpdate()
	{
	}

	private static void ResetTarget(ref ECLookAt lookAt, ref Random random, float Now)
	{
	}

	private static void SetTarget(ref ECLookAt lookAt, Entity target, ref Random random, float Now)
	{
	}

	private static bool IsTargetValid(float3 targetPosition, float3 originPosition, Quaternion originRotation, bool inSameCluster)
	{
		return default(bool);
	}
}
