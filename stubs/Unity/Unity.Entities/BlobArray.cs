// Stand-in for Unity.Entities' BlobArray, not the real one: only the members this project calls.
namespace Unity.Entities
{
    /// <summary>An array inside a blob, filled by BlobBuilder.Construct.</summary>
    public struct BlobArray<T> where T : struct
    {
        internal T[] Items;

        public int Length => Items?.Length ?? 0;
    }
}
