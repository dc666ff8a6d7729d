// Stand-in for Unity.Entities' BlobBuilder, not the real one: only the members this project calls.
using System;
using Unity.Collections;

namespace Unity.Entities
{
    /// <summary>Builds a blob: a root value and the arrays it holds, then a reference to it.</summary>
    public struct BlobBuilder : IDisposable
    {
        sealed class Data
        {
            public object Root;
        }

        readonly Data m_Data;

        public BlobBuilder(Allocator allocator, int chunkSize = 65536)
        {
            m_Data = new Data();
        }

        public ref T ConstructRoot<T>() where T : struct
        {
            var box = new BlobAssetReference<T>.Box();
            m_Data.Root = box;
            return ref box.Value;
        }

        public BlobBuilderArray<T> Allocate<T>(ref BlobArray<T> ptr, int length) where T : struct
        {
            ptr.m_Array = new T[length];
            return new BlobBuilderArray<T>(ptr.m_Array);
        }

        public BlobAssetReference<T> CreateBlobAssetReference<T>(Allocator allocator) where T : struct
        {
            if (!(m_Data.Root is BlobAssetReference<T>.Box box))
                throw new InvalidOperationException($"The blob's root is not a {typeof(T)}: call ConstructRoot<{typeof(T).Name}>() first.");
            return new BlobAssetReference<T>(new BlobAssetReference<T>.Box { Value = box.Value });
        }

        public void Dispose()
        {
        }
    }
}
