using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// One level-of-detail part: the object instance it belongs to and the entity of its part.
/// </summary>
public class LODManagerPart
{
    public struct ComponentRef
    {
        public Entity PartEntity;
    }

    public IndividualGameObjectInstance ObjectInstance;

    public ComponentRef ECComponentRef;
}
