using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag of a graph whose control task is enabled.
/// </summary>
public struct EBTagControlTaskEnabled : IComponentData
{
}
