using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag of a graph entity whose task is enabled.
/// </summary>
public struct EnabledTask : IComponentData
{
}
