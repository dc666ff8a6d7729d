namespace BELLENO.Core.UI
{
    /// <summary>
    /// Why a ping shows: its reason and what it names; an empty rule shows no ping.
    /// </summary>
    public class PingRule
    {
        public string Reason { get; }

        public string Subject { get; }

        public PingRule()
        {
        }

        public PingRule(string reason, string subject)
        {
            Reason = reason;
            Subject = subject;
        }
    }
}
