using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// A character's physics control state.
/// </summary>
public struct PhysicsControlCharacterComponent : IComponentData
{
}
