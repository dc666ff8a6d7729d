using System;

namespace BELLENO.Core.Entities
{
    /// <summary>
    /// Marks a struct as an entity component of the graph tasks; abstract ones are bases only.
    /// </summary>
    [AttributeUsage(AttributeTargets.Struct | AttributeTargets.Class)]
    public sealed class EntityComponentAttribute : Attribute
    {
        public readonly bool IsAbstract;

        public EntityComponentAttribute(bool isAbstract)
        {
            IsAbstract = isAbstract;
        }
    }
}
