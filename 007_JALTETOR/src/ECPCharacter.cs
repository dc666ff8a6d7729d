using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag of a character's entity.
/// </summary>
public struct ECPCharacter : IComponentData
{
}
