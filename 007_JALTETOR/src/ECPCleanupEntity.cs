using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag of an entity waiting to be cleaned up.
/// </summary>
public struct ECPCleanupEntity : IComponentData
{
}
