using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Buffer element marking an entity that carries a character identity.
/// </summary>
public struct EDBCharacterIdentity : IBufferElementData
{
}
