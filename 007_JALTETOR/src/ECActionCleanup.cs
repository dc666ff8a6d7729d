using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag of an action entity whose action is to be cleaned up.
/// </summary>
public struct ECActionCleanup : IComponentData
{
}
