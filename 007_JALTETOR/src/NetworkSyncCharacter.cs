using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// A character's state as synchronised over the network.
/// </summary>
public struct NetworkSyncCharacter : IComponentData
{
}
