// Stand-in for Unity.Entities' BlobBuilder, not the real one: only the members this project calls.
namespace Unity.Entities
{
    /// <summary>Handed to the project's SetBlob methods, which fill blob arrays through it.</summary>
    public struct BlobBuilder
    {
        /// <summary>Fills the blob array with a copy of the data (none for null).</summary>
        public void Construct<T>(ref BlobArray<T> blobArray, params T[] data) where T : struct
        {
            blobArray.Items = data == null ? new T[0] : (T[])data.Clone();
        }
    }
}
