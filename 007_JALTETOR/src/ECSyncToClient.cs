using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag: the entity's state is sent to the client.
/// </summary>
public struct ECSyncToClient : IComponentData
{
}
