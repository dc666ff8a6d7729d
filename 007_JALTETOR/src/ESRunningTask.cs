using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag of a graph entity whose current task is running.
/// </summary>
public struct ESRunningTask : IComponentData
{
}
