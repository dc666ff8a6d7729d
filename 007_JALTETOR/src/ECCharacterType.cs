using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag of a character entity that carries a character type.
/// </summary>
public struct ECCharacterType : IComponentData
{
}
