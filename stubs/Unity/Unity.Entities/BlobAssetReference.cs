// Stand-in for Unity.Entities' BlobAssetReference, not the real one: only the members this project calls.
using System;

namespace Unity.Entities
{
    /// <summary>A read-mostly value built once by a BlobBuilder and shared by reference.</summary>
    public struct BlobAssetReference<T> : IEquatable<BlobAssetReference<T>>
    {
        internal sealed class Box
        {
            public T Value;
        }

        readonly Box m_Box;

        internal BlobAssetReference(Box box)
        {
            m_Box = box;
        }

        public bool IsCreated => m_Box != null;

        public ref T Value => ref (m_Box ?? throw new InvalidOperationException("The BlobAssetReference is null.")).Value;

        public static BlobAssetReference<T> Null => default;

        public static BlobAssetReference<T> Create(T value) => new BlobAssetReference<T>(new Box { Value = value });

        public void Dispose()
        {
        }

        public bool Equals(BlobAssetReference<T> other) => m_Box == other.m_Box;

        public override bool Equals(object obj) => obj is BlobAssetReference<T> other && Equals(other);

        public override int GetHashCode() => m_Box?.GetHashCode() ?? 0;

        public static bool operator ==(BlobAssetReference<T> lhs, BlobAssetReference<T> rhs) => lhs.Equals(rhs);

        public static bool operator !=(BlobAssetReference<T> lhs, BlobAssetReference<T> rhs) => !lhs.Equals(rhs);
    }
}
