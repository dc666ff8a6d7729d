using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag of an entity parented to the player.
/// </summary>
public struct EHasPlayerParent : IComponentData
{
}
