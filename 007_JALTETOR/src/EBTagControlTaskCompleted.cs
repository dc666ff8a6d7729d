using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag of a graph whose control task has completed.
/// </summary>
public struct EBTagControlTaskCompleted : IComponentData
{
}
