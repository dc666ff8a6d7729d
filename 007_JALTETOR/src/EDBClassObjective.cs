using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag of an objective entity that belongs to a class.
/// </summary>
public struct EDBClassObjective : IComponentData
{
}
