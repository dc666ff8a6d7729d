using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag of a graph entity whose task controls a system handles on its next update.
/// </summary>
public struct EDBControlTask_SystemNextUpdate : IComponentData
{
}
