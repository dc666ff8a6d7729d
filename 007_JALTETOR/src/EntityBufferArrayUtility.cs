using System;
using System.Collections.Generic;
using Unity.Collections;
using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// Helpers for entity buffers whose entries are freed by clearing them to their default value
    /// (room occupants, characters going to a room).
    /// </summary>
    public static class EntityBufferArrayUtility
    {
        /// <summary>
        /// A copy of the array, as long, in which every entry the predicate picks is cleared.
        /// </summary>
        public static NativeArray<T> ArrayUtility_Filter<T, P>(this NativeArray<T> array, P param, Func<P, T, bool> predicate) where T : struct
        {
            NativeArray<T> result = new NativeArray<T>(array, Allocator.Temp);
            for (int i = 0; i < result.Length; i++)
            {
                if (predicate(param, result[i]))
                    result[i] = default;
            }
            return result;
        }

        /// <summary>
        /// Moves the cleared entries to the back of the buffer, keeping the order of the others.
        /// </summary>
        public static void FreeToBack<T>(DynamicBuffer<T> buffer) where T : struct, IBufferElementData
        {
            int used = 0;
            for (int i = 0; i < buffer.Length; i++)
            {
                T entry = buffer[i];
                if (EqualityComparer<T>.Default.Equals(entry, default))
                    continue;
                buffer[used++] = entry;
            }
            for (int i = used; i < buffer.Length; i++)
                buffer[i] = default;
        }
    }
}
