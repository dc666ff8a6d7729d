using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag of a graph whose task is to execute this frame.
/// </summary>
public struct EBTagExecuteTask : IComponentData
{
}
