using Unity.Entities;
using UnityEngine;

namespace JALTETOR;

/// <summary>
/// A character as a game item: its network entity id, the room slot it holds, and where it walks to.
/// </summary>
public class CharacterController : GameItemInstance
{
    public CharacterController(GameItemDefinition definition, int? customisationSwatchIndex, Vector3 localPosition, float rotation, bool createChildItems, FloorAreaInstance floorArea, bool createActivities, params InteractionSaveData[] interactions)
        : base(definition, customisationSwatchIndex, localPosition, rotation, createChildItems, floorArea, createActivities, interactions)
    {
    }

    public int entityId;

    public RoomSlot RoomSlot { get; set; }

    public Unity.Entities.World World => Unity.Entities.World.DefaultGameObjectInjectionWorld;

    public Unity.Entities.EntityManager EntityManager => World.EntityManager;

    /// <summary> Where the character walks to; null when it stands still. </summary>
    public Transform TargetTransform { get; private set; }

    public Transform LookAtTarget { get; set; }

    public bool IsNull() => GameObject == null;

    public void SetTargetTransform(Transform target) => TargetTransform = target;

    public void StopMoving() => TargetTransform = null;

    public void ResetLookAtTarget() => LookAtTarget = null;
}
