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
    }
}
