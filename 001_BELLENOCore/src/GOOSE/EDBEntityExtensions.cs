using System;
using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Resolves entity variables against a graph's entity buffer.
    /// </summary>
    public static class EDBEntityExtensions
    {
        /// <summary>
        /// The entity the variable holds: its slot in the buffer, or its fixed entity; Entity.Null
        /// for an unset variable or a slot out of range.
        /// </summary>
        public static Entity ResolveEntityExec(this DynamicBuffer<EDBEntity> entityVars, EntityBlittable variable)
        {
            if (!variable.IsNotNull)
                return Entity.Null;
            int index = variable.IndexInBuffer;
            if (index >= 0 && index < entityVars.Length)
                return entityVars[index].Value;
            return variable.StaticValue;
        }

        /// <summary>
        /// The global variable with the ID in the scope, read from the buffer slot of that ID;
        /// Entity.Null and an empty GUID when there is none.
        /// </summary>
        public static void ResolveGlobalVar(this DynamicBuffer<EDBEntity> entityVars, int id, GuidVariableScope scope, ref Entity entity, ref Guid guid)
        {
            entity = Entity.Null;
            guid = Guid.Empty;
            if (id >= 0 && id < entityVars.Length)
                entity = entityVars[id].Value;
        }
    }
}
