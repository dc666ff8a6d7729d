/*
 * A game system with an update hook and a Destroy hook that teleports ECS character entities to a
 * float3 destination. It keeps a list of registered teleporter entities and a list of in-flight
 * TeleportState records. Each record carries a phase, the character, its CharacterComponent, a
 * teleporter entity, the destination, a loop animation and its hash. Settings come from a
 * TeleportationManagerConfig.
 */
using System.Collections.Generic;
using JALTETOR.BuildEvents.Build.GameItem;
using BELLENO.Core;
using BELLENO.Core.Animation;
using Unity.Entities;
using Unity.Mathematics;
using UnityEngine;

namespace JALTETOR
{
	public class TeleportationManager : IGameSystemUpdate, IGameSystem
	{
		public void Destroy()
		{
		}

		public void OnUpdate()
		{
		}

		private static bool IsKinematic(TeleportationManager.TeleportState state)
		{
			return default(bool);
		}

		private static bool IsAnimationLooping(TeleportationManager.TeleportState state)
		{
			return default(bool);
		}

		public void AddTeleporter(Entity teleporter)
		{
		}

		private void OnItemDestroyed(Destroyed e)
		{
		}

		public void Teleport(Entity character, float3 destination)
		{
		}

		private void StartTeleport(TeleportationManager.TeleportState state)
		{
		}

		private bool IsTeleportFree(TeleportationManager.TeleportState state)
		{
			return default(bool);
		}

		/// <summary>
		/// Static, so it works only from the passed state and cannot reach _config, _teleporters or
		/// _teleportStates.
		/// </summary>
		private static void WaitForTeleportToBeFree(TeleportationManager.TeleportState state)
		{
		}

		/// <summary>
		/// Also static, so it too is limited to the fields of the passed state.
		/// </summary>
		private static void PerformTeleport(TeleportationManager.TeleportState state)
		{
		}

		private void EndTeleport(TeleportationManager.TeleportState state)
		{
		}

		private TeleportationManagerConfig _config;

		private List<Entity> _teleporters;

		private List<TeleportationManager.TeleportState> _teleportStates;

		/// <summary>
		/// A new TeleportState starts at Init, because an enum field defaults to its zero value,
		/// the first declared member.
		/// </summary>
		private enum EState
		{
			Init,
			AnimInto,
			WaitToBeFree,
			AnimOut
		}

		private class TeleportState
		{
			public TeleportationManager.EState CurrentState;

			public Entity Character;

			public CharacterComponent CharacterComponent;

			public Entity Teleporter;

			public float3 Destination;

			public LoopAnimationDefinition Animation;

			public int LoopHash;
		}
	}
}
