using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    public interface ITaskDefinitionBlob<B> where B:struct
    {
        /// <summary>
        /// Writes into blob by ref using the caller's BlobBuilder and graph.
        /// </summary>
        void SetBlob(ref B blob, BlobBuilder builder, Graph graph);
    }
}
