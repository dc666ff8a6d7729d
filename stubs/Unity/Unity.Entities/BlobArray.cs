// Stand-in for Unity.Entities' BlobArray, not the real one: only the members this project calls.
namespace Unity.Entities
{
    /// <summary>An array inside a blob; the project only declares fields of it.</summary>
    public struct BlobArray<T> where T : struct
    {
    }
}
