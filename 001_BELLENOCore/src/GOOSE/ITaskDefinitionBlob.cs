using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    public interface ITaskDefinitionBlob<B> where B:struct
    {
        /// <summary>
        /// Writes into blob by ref using the caller's BlobBuilder and graph.
        /// </summary>
        void SetBlob(ref B blob, BlobBuilder builder, Graph graph);

        /// <summary>
        /// Key of the task's blob among its system's shared blobs: the task's UID.
        /// </summary>
        int blobIndex => this is ITaskDefinition task ? task.UID : 0;
    }
}
