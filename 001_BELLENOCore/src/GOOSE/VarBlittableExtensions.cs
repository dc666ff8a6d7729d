using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Reads and writes blittable graph variables: a static one holds its value, a dynamic one is
    /// looked up by name hash (IndexInBuffer) in the graph entity's buffer.
    /// </summary>
    public static class VarBlittableExtensions
    {
        public static T GetIn<E, B, T>(this B blittable, in DynamicBuffer<E> buffer)
            where E : unmanaged, IGraphVarBufferElementData<T>
            where B : struct, IVarBlittable<T>
            where T : struct
        {
            // Static variables never read the buffer.
            if (!blittable.IsDynamic)
                return blittable.StaticValue;
            // IndexInBuffer holds a name hash, not a position, so the element is found by a linear
            // search on every call.
            int index = Find<E, T>(buffer, blittable.IndexInBuffer);
            // A name missing from the buffer falls back to StaticValue rather than throwing.
            return index >= 0 ? buffer[index].Value : blittable.StaticValue;
        }

        public static void SetIn<E, B, T>(this B blittable, ref DynamicBuffer<E> buffer, T value)
            where E : unmanaged, IGraphVarBufferElementData<T>
            where B : struct, IVarBlittable<T>
            where T : struct
        {
            // Writes to a static variable, or to a name not in the buffer, are dropped without
            // error.
            if (!blittable.IsDynamic)
                return;
            int index = Find<E, T>(buffer, blittable.IndexInBuffer);
            if (index < 0)
                return;
            // Buffer elements are copies, so the changed element must be written back for the
            // write to take effect.
            E element = buffer[index];
            element.Value = value;
            buffer[index] = element;
        }

        public static T GetIn<E, B, T>(this B blittable, Entity graphEntity)
            where E : unmanaged, IGraphVarBufferElementData<T>
            where B : struct, IVarBlittable<T>
            where T : struct
        {
            if (!blittable.IsDynamic)
                return blittable.StaticValue;
            // Only the default injection world is used; graph entities in other worlds are not
            // reached.
            var buffer = global::Unity.Entities.World.DefaultGameObjectInjectionWorld.EntityManager.GetBuffer<E>(graphEntity);
            return blittable.GetIn<E, B, T>(in buffer);
        }

        public static void SetIn<E, B, T>(this B blittable, Entity graphEntity, T value)
            where E : unmanaged, IGraphVarBufferElementData<T>
            where B : struct, IVarBlittable<T>
            where T : struct
        {
            if (!blittable.IsDynamic)
                return;
            var buffer = global::Unity.Entities.World.DefaultGameObjectInjectionWorld.EntityManager.GetBuffer<E>(graphEntity);
            blittable.SetIn<E, B, T>(ref buffer, value);
        }

        public static int GetNameHashIn<E, B, T>(this B blittable, Entity graphEntity)
            where E : unmanaged, IGraphVarBufferElementData<T>
            where B : struct, IVarBlittable<T>
            where T : struct
        {
            // 0 stands for no name: a static variable or a name hash absent from the buffer.
            if (!blittable.IsDynamic)
                return 0;
            var buffer = global::Unity.Entities.World.DefaultGameObjectInjectionWorld.EntityManager.GetBuffer<E>(graphEntity);
            int index = Find<E, T>(buffer, blittable.IndexInBuffer);
            return index >= 0 ? buffer[index].NameHash : 0;
        }

        private static int Find<E, T>(DynamicBuffer<E> buffer, int nameHash)
            where E : unmanaged, IGraphVarBufferElementData<T>
            where T : struct
        {
            // The first match wins, so duplicate name hashes hide every element but the earliest.
            for (int i = 0; i < buffer.Length; i++)
                if (buffer[i].NameHash == nameHash)
                    return i;
            return -1;
        }
    }
}
