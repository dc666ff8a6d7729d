using BELLENO.Core.GOOSE;
using BELLENO.Core.Utils;

namespace JALTETOR
{
    /// <summary>
    /// Finds the nodes a triggered animation goes to.
    /// </summary>
    public static class GOOSETaskTriggerAnim
    {
        /// <summary>
        /// The nodes the target search finds from its reference node, by their place in the results
        /// (recipientsCache is refilled with them); hands back the flags it searched with.
        /// </summary>
        public static BELLENOHashMap<int, Node> GetRecipientNodesForTriggerAnim(in ECGraph graph, BELLENOList<Node> recipientsCache, SNodeSearch target,
            RuntimeChannel channel, RuntimeFlags runtimeFlags, DefaultFlags defaultFlags, out RuntimeFlags usedRuntimeFlags, out DefaultFlags usedDefaultFlags)
        {
            usedRuntimeFlags = runtimeFlags;
            usedDefaultFlags = defaultFlags;
            var recipients = new BELLENOHashMap<int, Node>();
            target.ExecuteSearch(ref recipientsCache, target.Node);
            int index = 0;
            foreach (Node node in recipientsCache)
                recipients.Add(index++, node);
            return recipients;
        }
    }
}
