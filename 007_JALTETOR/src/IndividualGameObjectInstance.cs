using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// An item's own game object instance: its level-of-detail manager and the entity manager of its parts.
/// </summary>
public class IndividualGameObjectInstance
{
    public LODManager LODManager;

    public EntityManager EntityManager;
}
