using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag of a graph entity whose graph state is disabled.
/// </summary>
public struct EDBGraphDisableState : IComponentData
{
}
