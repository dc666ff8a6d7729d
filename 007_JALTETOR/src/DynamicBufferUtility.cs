using System;
using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// Searches in entities' buffers.
    /// </summary>
    public static class DynamicBufferUtility
    {
        /// <summary>
        /// Whether the entity's buffer holds an element that matches; false when it has no buffer.
        /// </summary>
        public static bool BufferContainsComponentData<T>(ECBufferLookup<T> buffers, Entity entity, Func<T, bool> match) where T : struct, IBufferElementData
        {
            if (!buffers.TryGetBufferReadOnly(entity, out var buffer))
                return false;
            foreach (var element in buffer)
                if (match(element))
                    return true;
            return false;
        }
    }
}
