// Stand-in for Unity.Entities' BlobAssetReference, not the real one: only the members this project calls.
namespace Unity.Entities
{
    /// <summary>A reference to a blob; the project only stores and passes these.</summary>
    public struct BlobAssetReference<T>
    {
    }
}
