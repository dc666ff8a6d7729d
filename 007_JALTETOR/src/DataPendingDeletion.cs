using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag of an entity whose data is to be deleted.
/// </summary>
public struct DataPendingDeletion : IComponentData
{
}
