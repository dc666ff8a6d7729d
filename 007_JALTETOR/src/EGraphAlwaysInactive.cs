using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag of a graph entity that is never made active.
/// </summary>
public struct EGraphAlwaysInactive : IComponentData
{
}
