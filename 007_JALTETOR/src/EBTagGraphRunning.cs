using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag of a graph entity whose graph is running.
/// </summary>
public struct EBTagGraphRunning : IComponentData
{
}
