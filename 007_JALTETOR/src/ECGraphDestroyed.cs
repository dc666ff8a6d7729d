using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag of a graph entity whose graph has been destroyed.
/// </summary>
public struct ECGraphDestroyed : IComponentData
{
}
