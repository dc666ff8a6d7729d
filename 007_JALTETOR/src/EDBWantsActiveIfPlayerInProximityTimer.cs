using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag of a graph entity that wants to be active while the player is near.
/// </summary>
public struct EDBWantsActiveIfPlayerInProximityTimer : IComponentData
{
}
