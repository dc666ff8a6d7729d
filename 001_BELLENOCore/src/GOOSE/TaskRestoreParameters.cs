using MessagePack;

namespace BELLENO.Core.GOOSE
{
    public class TaskRestoreParameters
    {
        /// <summary>
        /// TaskRestoreParameters is a class, so passing one instance to several tasks shares this
        /// Entities field.
        /// </summary>
        public ManagedEntityDictionary Entities;

        /// <summary>
        /// The UID of the task definition whose element is being restored.
        /// </summary>
        public int TaskDefUID;

        /// <summary>
        /// Whether saved values are put back (None: the graph starts fresh).
        /// </summary>
        public RestoreMode Restore;

        /// <summary>
        /// The UIDs the tasks have in this load, by their index in the graph, and the node entity
        /// of each UID.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, int> PayloadUIDs { get; } = new System.Collections.Generic.Dictionary<int, int>();

        public System.Collections.Generic.Dictionary<int, Unity.Entities.Entity> GetNodesFromPayloadUID { get; } = new System.Collections.Generic.Dictionary<int, Unity.Entities.Entity>();

        /// <summary>
        /// The UID the task at the graph index has in this load; 0 when it has none.
        /// </summary>
        public int GetPayloadUID(int idxInGraph) => PayloadUIDs.TryGetValue(idxInGraph, out int uid) ? uid : 0;
    }
}
