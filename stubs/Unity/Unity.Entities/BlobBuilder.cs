// Stand-in for Unity.Entities' BlobBuilder, not the real one: only the members this project calls.
namespace Unity.Entities
{
    /// <summary>Handed to the project's SetBlob methods; they build nothing through it yet.</summary>
    public struct BlobBuilder
    {
    }
}
