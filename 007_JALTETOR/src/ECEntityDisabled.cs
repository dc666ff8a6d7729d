using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag of an entity that is disabled; systems that handle live entities skip it.
/// </summary>
public struct ECEntityDisabled : IComponentData
{
}
