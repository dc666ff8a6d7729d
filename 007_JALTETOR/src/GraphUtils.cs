using BELLENO.Core.GOOSE;
using BELLENO.Core.Logging;
using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// Trace lines for the graphs the action systems start.
    /// </summary>
    public static class GraphUtils
    {
        /// <summary>
        /// Logs that the named node starts on the entity, and whether the entity still exists.
        /// </summary>
        public static void LogNode(GraphVariableTree blackboard, string nodeName, Entity entity, EntityManager entityManager)
        {
            Log.Info(LogChannels.GOOSE, $"{nodeName} on {entity} (exists: {entityManager.Exists(entity)}, blackboard: {blackboard != null})");
        }
    }
}
