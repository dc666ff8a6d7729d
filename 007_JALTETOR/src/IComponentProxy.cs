/*
 * Declares two ways an implementer adds itself to an EntityBuilder: Add and AddType.
 */
using BELLENO.Core.Entities;
using Unity.Entities;

namespace JALTETOR
{
    public interface IComponentProxy
    {
        void Add(EntityBuilder entityBuilder);
        void AddType(EntityBuilder builder);
    }
}
