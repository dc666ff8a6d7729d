// Stand-in for the storage behind Unity.Entities' DynamicBuffer, not the real one: only the members this project calls.
using System;

namespace Unity.Entities
{
    /// <summary>The elements of one entity's buffer; DynamicBuffer views it.</summary>
    internal abstract class BufferStorage
    {
        public abstract BufferStorage Clone();

        public static BufferStorage Create(Type elementType) => (BufferStorage)Activator.CreateInstance(typeof(BufferStorage<>).MakeGenericType(elementType));
    }

    internal sealed class BufferStorage<T> : BufferStorage where T : struct
    {
        public T[] Items = new T[8];
        public int Length;

        public void EnsureCapacity(int capacity)
        {
            if (capacity > Items.Length)
                Array.Resize(ref Items, Math.Max(capacity, Items.Length * 2));
        }

        public override BufferStorage Clone()
        {
            var copy = new BufferStorage<T> { Items = (T[])Items.Clone(), Length = Length };
            return copy;
        }
    }
}
