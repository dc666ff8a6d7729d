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
        /// The entries the predicate picks, in order, in a new temporary array.
        /// </summary>
        public static NativeArray<T> ArrayUtility_Filter<T, P>(this NativeArray<T> array, P param, Func<P, T, bool> predicate) where T : struct
        {
            var picked = new System.Collections.Generic.List<T>();
            foreach (T item in array)
            {
                if (predicate(param, item))
                    picked.Add(item);
            }
            return new NativeArray<T>(picked.ToArray(), Allocator.Temp);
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
