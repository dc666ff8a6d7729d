using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag of a character whose state is synced over the network.
/// </summary>
public struct ECNetworkSync : IComponentData
{
}
