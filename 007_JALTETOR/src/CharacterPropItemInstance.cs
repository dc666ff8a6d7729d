using UnityEngine;

namespace JALTETOR;

/// <summary>
/// A prop a character can hold: its owner and which way the held prop is flipped.
/// </summary>
public class CharacterPropItemInstance : GameItemInstance
{
    public CharacterPropItemInstance(GameItemDefinition definition, int? customisationSwatchIndex, Vector3 localPosition, float rotation, bool createChildItems, FloorAreaInstance floorArea, bool createActivities, params InteractionSaveData[] interactions)
        : base(definition, customisationSwatchIndex, localPosition, rotation, createChildItems, floorArea, createActivities, interactions)
    {
    }

    /// <summary> The character holding the prop, or null. </summary>
    public GameItemInstance PropOwner;

    public Unity.Entities.EntityManager EntityManager => Unity.Entities.World.DefaultGameObjectInjectionWorld.EntityManager;

    public FlipState WeaponFlipState { get; private set; }

    public GameItemInstance GetPropOwner() => PropOwner;

    public void SetPropWeaponFlipState(FlipState state) => WeaponFlipState = state;

    /// <summary> The parent transform as last read; dropped once the game object is detached. </summary>
    public Transform CachedParentTransform { get; private set; }

    public void RefreshParentCachedTransformIfRequired()
    {
        Transform parent = GameObject != null ? GameObject.transform.parent : null;
        if (CachedParentTransform != parent)
            CachedParentTransform = parent;
    }
}
