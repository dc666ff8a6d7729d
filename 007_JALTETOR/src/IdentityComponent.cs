using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Has no fields: an entity carries it only as a tag.
/// </summary>
public struct IdentityComponent : IComponentData
{
}
