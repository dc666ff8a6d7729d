using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag of a graph entity that is active.
/// </summary>
public struct ECActive : IComponentData
{
}
