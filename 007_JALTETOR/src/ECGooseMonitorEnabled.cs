using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag of a graph entity watched by the graph monitor.
/// </summary>
public struct ECGooseMonitorEnabled : IComponentData
{
}
