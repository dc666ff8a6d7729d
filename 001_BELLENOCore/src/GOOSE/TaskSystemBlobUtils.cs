using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Provides utility methods for working with task system blob assets.
    /// </summary>
    /// <remarks>This static class is intended to assist with the retrieval of shared blob assets for tasks
    /// within a graph context. It is typically used in conjunction with specific system and blob types that implement
    /// task blob indexing interfaces.</remarks>
    public static class TaskSystemBlobUtils
    {
        /// <summary>
        /// Retrieves the shared blob associated with a specified task within a graph.
        /// </summary>
        /// <typeparam name="S">The type of system that provides access to the task blobs. Must inherit from SystemBase and implement
        /// ITaskBlobIndex&lt;B&gt;.</typeparam>
        /// <typeparam name="B">The type of the blob data associated with the task. Must be a value type.</typeparam>
        /// <param name="task">The task whose shared blob is to be retrieved. Cannot be null.</param>
        /// <param name="graph">The graph containing the nodes and tasks. Used to obtain the system instance for accessing blob data.</param>
        /// <returns>A <see cref="BlobAssetReference{B}"/> representing the shared blob for the specified task. The returned
        /// reference provides access to blob data shared across tasks.</returns>
        public static BlobAssetReference<B> GetSharedBlob<S, B>(this ITaskDefinitionBlob<B> task, Graph graph) where S : SystemBase, ITaskBlobIndex<B> where B : struct
        {
            // The system is looked up by type in the graph's world, so one instance of S is shared
            // by every task of this kind; the lookup yields nothing usable if S was never created
            // in that world.
            var system = graph.Node.World.Unmanaged.GetExistingSystemManaged<S>();
            // blobIndex is a position in the system's blob store, so it must have been assigned
            // against the same store that is read here.
            return system.SharedBlobs[task.blobIndex];
        }
    }
}
