using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag: a character's teleport is sent over the network.
/// </summary>
public struct ECTeleportCharacterNetworkSync : IComponentData
{
}
