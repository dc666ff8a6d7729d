/*
 * Moves characters to a room's position and then restores their AI and movement state. The Detect
 * entry points decide what to move. For a room, each team's characters inside it are moved, on the
 * server only. For an item, a character standing above the room's ground is lifted, or a held prop
 * is dropped at its owner's spot. StartTeleport resets agent, pathfinding, physics and sync data,
 * and for ECGoalAgent entities adds an ECTeleportCharacter that OnUpdate animates each frame until
 * EndTeleport removes it and restarts pathing from the new position.
 */
using System.Collections.Generic;
using BELLENO.Core;
using Unity.Entities;
using Unity.Mathematics;
using UnityEngine;

#nullable disable
using BELLENO.Core.Logging;
namespace JALTETOR
{
  public partial class ESTeleportCharacter : SystemBase, ISystemPauseWithGame
  {
    /// <summary>
    /// Scratch list shared by every TeamControllerBase query in TeleportCharacters. It is created
    /// on first use and cleared before each team is queried, so it only ever holds the current
    /// team's characters.
    /// </summary>
    private static List<Entity> _cacheCharactersToTeleport;

    protected override void OnUpdate()
    {
      float deltaTime = this.Time.DeltaTime;
      // Burst job that sets Position to Destination plus OffsetY scaled by HeightOffsetTime / 0.6,
      // so the character rises from the destination to OffsetY above it over 0.6 s. Before the
      // move, Location records the ground-level position. Example: at HeightOffsetTime 0.3 the
      // character is half the offset up, and with 0.1 s frames the full lift takes about six
      // frames.
      this.Entities.ForEach((ref ECTeleportCharacter teleportCharacter, ref ECTransform transform) =>
      {
        teleportCharacter.Location = new float3(transform.Position.x, transform.Position.y - transform.OffsetY, transform.Position.z);
        transform.Position = teleportCharacter.Destination + new float3(0.0f, transform.OffsetY, 0.0f) * math.unlerp(0.0f, 0.6f, teleportCharacter.HeightOffsetTime);
        // When the lift is complete and the destination timer has already started falling, the
        // timer is pinned back to 0.6 and neither timer advances.
        if (teleportCharacter.HeightOffsetTime >= 0.6f && teleportCharacter.DestinationOffsetTime < 0.6f)
        {
          teleportCharacter.DestinationOffsetTime = 0.6f;
        }
        else
        {
          // Both timers move by the same delta in opposite directions, clamped to [0, 0.6].
          // Starting from StartTeleport's 0.0 and 0.6, they reach their limits on the same frame.
          teleportCharacter.HeightOffsetTime = math.min(teleportCharacter.HeightOffsetTime + deltaTime, 0.6f);
          teleportCharacter.DestinationOffsetTime = math.max(teleportCharacter.DestinationOffsetTime - deltaTime, 0.0f);
        }
      }).Schedule();
      // Runs on the main thread with structural changes because EndTeleport removes components and
      // touches managed objects. It ends the teleport only once the lift has reached 0.6 and the
      // destination timer has counted down.
      this.Entities.WithStructuralChanges().WithoutBurst().ForEach((Entity entity, in ECTeleportCharacter teleportCharacter) =>
      {
        if (teleportCharacter.HeightOffsetTime >= 0.6f && teleportCharacter.DestinationOffsetTime < 0.6f)
          ESTeleportCharacter.EndTeleport(entity);
      }).Run();
    }

    /// <summary>
    /// On a client searchInRoom is false, so the scratch list stays empty after Clear and no
    /// character is moved.
    /// </summary>
    public static void Detect(RoomInstance room)
    {
      if (NetworkController.IsServer)
        JALTETOR.ESTeleportCharacter.TeleportCharacters(room, true);
      else
        JALTETOR.ESTeleportCharacter.TeleportCharacters(room, false);
    }

    /// <summary>
    /// Server only. A CharacterController with a non-zero entityId that belongs to a room is
    /// teleported to the room position. A held prop is detached and placed at its owner's position
    /// instead.
    /// </summary>
    public static void Detect(GameItemInstance item)
    {
      if (!NetworkController.IsServer)
        return;
      CharacterPropItemInstance propItemInstance = item as CharacterPropItemInstance;
      if (propItemInstance == null)
      {
        CharacterController characterController = item as CharacterController;
        if (characterController == null)
        {
          Log.Out("not a character, skip to move");
          return;
        }
        if (characterController.entityId != 0)
        {
          Log.Out($"move character {characterController.entityId}");
          RoomInstance owner = characterController.RoomSlot?.Owner;
          if (owner == null)
            return;
          // The ground is sampled one unit above the room origin. Example: a character at y 5.0
          // over ground at 4.0 gives 1.0 > 0.001 and is teleported, while one at y 4.0005 gives
          // 0.0005 and is skipped.
          if (characterController.EntityManager.GetComponentData<ECTransform>(characterController.Entity).Position.y - characterController.World.GetOrCreateSystem<ColliderSystem>().GetGroundY(owner.reactive_mapBrickGrid.Value, owner.reactive_chunkColliderGrid.Value, new float3(0.0f, 1f, 0.0f) + owner.Position) > 1.0 / 1000.0)
          {
            Entity character = characterController.Entity;
            ESTeleportCharacter.StartTeleport(character, owner.Position);
          }
          else
          {
            Log.Out("skip move to room ground character");
          }
        }
        else
        {
          Log.Out("character entityId is zero, skip to move");
        }
      }
      else
      {
        if (propItemInstance.GetPropOwner() is CharacterItemInstance ownerInstance)
        {
          // The prop takes its owner's whole ECTransform. When the owner's model has a
          // CharacterModelHunter, the position is replaced by the ragdoll root bone, so the prop
          // lands where the body is.
          ECTransform component = propItemInstance.EntityManager.GetComponentData<ECTransform>(ownerInstance.Entity);
          CharacterModelHunter modelHunter = ownerInstance.GameObject?.GetComponent<Animator>()?.transform.GetComponentInChildren<CharacterModelHunter>();
          if (modelHunter != null)
            component.Position = modelHunter.RagdollRootBone.position;
          // worldPositionStays true keeps the GameObject's world pose when it is unparented,
          // before the entity transform is overwritten.
          propItemInstance.GameObject.transform.SetParent(null, true);
          propItemInstance.EntityManager.SetComponentData<ECTransform>(propItemInstance.Entity, component);
          propItemInstance.SetPropWeaponFlipState(FlipState.Unspecified);
        }
        // Runs for every prop, including props whose owner is not a CharacterItemInstance.
        propItemInstance.RefreshParentCachedTransformIfRequired();
      }
    }

    /// <summary>
    /// Visits map indices 0 to Length - 1, cast to TeamId, and skips empty slots. For each team it
    /// collects the characters in the room and starts a teleport to the room position for each one.
    /// </summary>
    private static void TeleportCharacters(RoomInstance room, bool searchInRoom)
    {
      if (JALTETOR.ESTeleportCharacter._cacheCharactersToTeleport == null)
      {
        JALTETOR.ESTeleportCharacter._cacheCharactersToTeleport = new List<Entity>();
      }
      EnumArray<TeamId, Entity> teamIdToEntityMap = Root.GetManager<ECSManager>().TeamIdToEntityMap;
      for (int index = 0; index < teamIdToEntityMap.Length; ++index)
      {
        Entity teamEntity = teamIdToEntityMap[(TeamId) index];
        if (teamEntity != Entity.Null)
        {
          JALTETOR.ESTeleportCharacter._cacheCharactersToTeleport.Clear();
          if (searchInRoom)
          {
            ((TeamControllerBase) Common.GetEntityController(teamEntity, Unity.Entities.World.DefaultGameObjectInjectionWorld.EntityManager)).GetCharactersInRoom(room, JALTETOR.ESTeleportCharacter._cacheCharactersToTeleport);
          }
          foreach (Entity teleportCharacter in JALTETOR.ESTeleportCharacter._cacheCharactersToTeleport)
            JALTETOR.ESTeleportCharacter.StartTeleport(teleportCharacter, room.Position);
        }
      }
    }

    /// <summary>
    /// Entities with ECGoalAgent get their goal cleared and an ECTeleportCharacter that OnUpdate
    /// animates, plus sync tags when they carry ECNetworkSync. Other entities are reset at once
    /// through their CharacterController and get no ECTeleportCharacter, so OnUpdate never moves
    /// them.
    /// </summary>
    public static void StartTeleport(Entity characterEntity, float3 destination)
    {
      EntityManager entityManager = Unity.Entities.World.DefaultGameObjectInjectionWorld.EntityManager;
      if (entityManager.HasComponent<ECGoalAgent>(characterEntity))
      {
        entityManager.SetComponentData<ECGoalAgent>(characterEntity, default(ECGoalAgent));
        entityManager.AddComponent<ECTeleportCharacter>(characterEntity);
        // Location starts 100 units above the destination, but the first OnUpdate pass overwrites
        // it with the current ground-level position.
        entityManager.SetComponentData<ECTeleportCharacter>(characterEntity, new ECTeleportCharacter()
        {
          Destination = destination,
          DestinationOffsetTime = 0.6f,
          HeightOffsetTime = 0.0f,
          Location = destination + new float3(0.0f, 100f, 0.0f)
        });
        if (entityManager.HasComponent<ECNetworkSync>(characterEntity))
        {
          entityManager.AddComponent<ECTeleportCharacterNetworkSync>(characterEntity);
          entityManager.AddComponent<ECSyncToClient>(characterEntity);
        }
      }
      else
      {
        CharacterController characterController = entityManager.ManagedTransformAccessStore.Get<GOETransform>(characterEntity)?.CharacterController;
        // Entities without a managed CharacterController are left untouched.
        if (characterController == null)
          return;
        EntityManager entityManager1 = characterController.EntityManager;
        if (entityManager1.HasComponent<ECActionAgentWithGOAP>(characterEntity))
        {
          Optional<short> valueOpt = entityManager1.GetComponentData<ECActionAgentWithGOAP>(characterEntity).currentPlanActionEntityHashCode.ValueOpt;
          // If a plan action is running, it is ended explicitly: the mandatory-score marker is
          // removed and an end event carries the action hash. The agent is then rebuilt from the
          // current elapsed time.
          if (valueOpt.IsSome)
          {
            entityManager1.RemoveComponent<ECActionAgentWithGOAP_SetActionScoreMandatory>(characterEntity);
            entityManager1.AddComponent<ECActionAgentWithGOAP_OnCurrentPlanActionEnd>(characterEntity);
            entityManager1.SetComponentData<ECActionAgentWithGOAP_OnCurrentPlanActionEnd>(characterEntity, new ECActionAgentWithGOAP_OnCurrentPlanActionEnd()
            {
              ActionHashCode = valueOpt.Value
            });
          }
          entityManager1.SetComponentData<ECActionAgentWithGOAP>(characterEntity, new ECActionAgentWithGOAP((float) Unity.Entities.World.DefaultGameObjectInjectionWorld.Time.ElapsedTime));
        }
        // Pathfinding, physics control and character sync state are reset to their defaults,
        // clearing any stored movement.
        if (entityManager1.HasComponent<PathfindAgent>(characterEntity))
          entityManager1.SetComponentData<PathfindAgent>(characterEntity, PathfindAgent.Default);
        if (entityManager1.HasComponent<PhysicsControlCharacterComponent>(characterEntity))
          entityManager1.SetComponentData<PhysicsControlCharacterComponent>(characterEntity, new PhysicsControlCharacterComponent());
        if (entityManager1.HasComponent<NetworkSyncCharacter>(characterEntity))
          entityManager1.SetComponentData<NetworkSyncCharacter>(characterEntity, new NetworkSyncCharacter());
        // Same end-and-rebuild sequence, applied to the goal-driven GOAP agent.
        if (entityManager1.HasComponent<ECActionGoalAgentWithGOAP>(characterEntity))
        {
          Optional<short> goalValueOpt = entityManager1.GetComponentData<ECActionGoalAgentWithGOAP>(characterEntity).currentPlanActionEntityHashCode.ValueOpt;
          if (goalValueOpt.IsSome)
          {
            entityManager1.RemoveComponent<ECActionGoalAgentWithGOAP_SetActionScoreMandatory>(characterEntity);
            entityManager1.AddComponent<ECActionGoalAgentWithGOAP_OnCurrentPlanActionEnd>(characterEntity);
            entityManager1.SetComponentData<ECActionGoalAgentWithGOAP_OnCurrentPlanActionEnd>(characterEntity, new ECActionGoalAgentWithGOAP_OnCurrentPlanActionEnd()
            {
              ActionHashCode = goalValueOpt.Value
            });
          }
          entityManager1.SetComponentData<ECActionGoalAgentWithGOAP>(characterEntity, new ECActionGoalAgentWithGOAP((float) Unity.Entities.World.DefaultGameObjectInjectionWorld.Time.ElapsedTime));
        }
        // Marks the character airborne and broadcasts the change; EndTeleport sets it back to
        // false.
        entityManager1.ManagedTransformAccessStore.Get<CharacterControlGameObjectComponent>(characterEntity)?.RootMotionHandler.inAir.SetAndBroadcast(true);
      }
    }

    /// <summary>
    /// Called from OnUpdate once the timers meet the end condition. It removes ECTeleportCharacter
    /// first, so OnUpdate stops animating the entity, then restores the agents.
    /// </summary>
    private static void EndTeleport(Entity characterEntity)
    {
      if (Unity.Entities.World.DefaultGameObjectInjectionWorld.EntityManager.HasComponent<ECTeleportCharacter>(characterEntity))
        Unity.Entities.World.DefaultGameObjectInjectionWorld.EntityManager.RemoveComponent<ECTeleportCharacter>(characterEntity);
      EntityManager entityManager = Unity.Entities.World.DefaultGameObjectInjectionWorld.EntityManager;
      if (entityManager.HasComponent<ECGoalAgent>(characterEntity))
      {
        entityManager.SetComponentData<ECGoalAgent>(characterEntity, default(ECGoalAgent));
      }
      else
      {
        CharacterController characterController = Unity.Entities.World.DefaultGameObjectInjectionWorld.EntityManager.ManagedTransformAccessStore.Get<GOETransform>(characterEntity)?.CharacterController;
        if (characterController == null)
          return;
        EntityManager entityManager1 = characterController.EntityManager;
        if (entityManager1.HasComponent<ECActionAgentWithGOAP>(characterEntity))
        {
          ECActionAgentWithGOAP componentData = entityManager1.GetComponentData<ECActionAgentWithGOAP>(characterEntity);
          ECTransform componentData1 = entityManager1.GetComponentData<ECTransform>(characterEntity);
          float elapsedTime = (float) Unity.Entities.World.DefaultGameObjectInjectionWorld.Time.ElapsedTime;
          // Re-targets the path at the character's current position, stamps fresh request and
          // stuck times, and forces a path refresh, so planning restarts from the arrival point.
          componentData.pathDestination = componentData1.Position;
          componentData.pathRequestTime = elapsedTime;
          componentData.pathStuckTimestamp = elapsedTime;
          componentData.forceUpdatePath = true;
          componentData.state = ActionState.WantsToRunAction;
          entityManager1.SetComponentData<ECActionAgentWithGOAP>(characterEntity, componentData);
        }
        if (entityManager1.HasComponent<PathfindAgent>(characterEntity))
          entityManager1.SetComponentData<PathfindAgent>(characterEntity, PathfindAgent.Default);
        if (entityManager1.HasComponent<PhysicsControlCharacterComponent>(characterEntity))
          entityManager1.SetComponentData<PhysicsControlCharacterComponent>(characterEntity, new PhysicsControlCharacterComponent());
        if (entityManager1.HasComponent<NetworkSyncCharacter>(characterEntity))
          entityManager1.SetComponentData<NetworkSyncCharacter>(characterEntity, new NetworkSyncCharacter());
        if (entityManager1.HasComponent<ECActionGoalAgentWithGOAP>(characterEntity))
        {
          // Same path restart, applied to the goal-driven agent.
          ECActionGoalAgentWithGOAP componentData = entityManager1.GetComponentData<ECActionGoalAgentWithGOAP>(characterEntity);
          ECTransform componentData2 = entityManager1.GetComponentData<ECTransform>(characterEntity);
          float elapsedTime = (float) Unity.Entities.World.DefaultGameObjectInjectionWorld.Time.ElapsedTime;
          componentData.pathDestination = componentData2.Position;
          componentData.pathRequestTime = elapsedTime;
          componentData.pathStuckTimestamp = elapsedTime;
          componentData.forceUpdatePath = true;
          componentData.state = ActionState.WantsToRunAction;
          entityManager1.SetComponentData<ECActionGoalAgentWithGOAP>(characterEntity, componentData);
        }
        // Clears the look-at target and the airborne flag that StartTeleport set.
        entityManager1.ManagedTransformAccessStore.Get<CharacterControlGameObjectComponent>(characterEntity)?.CharacterController.ResetLookAtTarget();
        entityManager1.ManagedTransformAccessStore.Get<CharacterControlGameObjectComponent>(characterEntity)?.RootMotionHandler.inAir.SetAndBroadcast(false);
      }
    }
  }
}
