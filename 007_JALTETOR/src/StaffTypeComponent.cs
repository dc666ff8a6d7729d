using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag on an entity that belongs to a staff member; a job whose owner carries it is a staff member's own job.
/// </summary>
public struct StaffTypeComponent : IComponentData
{
}
