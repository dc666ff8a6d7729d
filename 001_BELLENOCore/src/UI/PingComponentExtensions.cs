namespace BELLENO.Core.UI
{
    /// <summary>
    /// Starts or stops every ping of a set.
    /// </summary>
    public static class PingComponentExtensions
    {
        public static void TryActivatePing(this PingComponent[] pings)
        {
            // A null array or null entries are skipped without error.
            if (pings == null)
                return;
            foreach (PingComponent ping in pings)
            {
                if (ping != null)
                    ping.StartPing();
            }
        }

        public static void TryDeactivatePing(this PingComponent[] pings)
        {
            // Same null handling as activation.
            if (pings == null)
                return;
            foreach (PingComponent ping in pings)
            {
                if (ping != null)
                    ping.StopPing();
            }
        }
    }
}
