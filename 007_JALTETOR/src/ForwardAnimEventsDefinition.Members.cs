namespace JALTETOR
{
    // Where animation events are forwarded to: nowhere (None), the recent recipients (Recent), or - by the
    // kind of definition - the task's own nodes (Self), its target (Target) or both.
    public partial class ForwardAnimEventsDefinition
    {
        public static readonly ForwardAnimEventsDefinition None = new ForwardAnimEventsDefinition();

        public static readonly ForwardAnimEventsDefinition Recent = new ForwardAnimEventsDefinition();

        public class Self : ForwardAnimEventsDefinition
        {
        }

        public class Target : ForwardAnimEventsDefinition
        {
        }

        public class Both : ForwardAnimEventsDefinition
        {
        }

        /// <summary>
        /// The runtime component of the owning task: the recipient search resolved in the graph.
        /// </summary>
        public ForwardAnimEvents CreateBlittable(BELLENO.Core.GOOSE.ITaskDefinition owningTask, BELLENO.Core.GOOSE.GraphDefinition graph)
        {
            return new ForwardAnimEvents { Recipients = Recipients.ToBlittable(graph) };
        }
    }
}
