namespace BELLENO.Platform
{
    /// <summary>
    /// The platform client and its analytics event provider.
    /// </summary>
    public class Client
    {
        public static Client Instance { get; } = new Client();

        private readonly AnalyticsEventProvider _analyticsEventProvider = new AnalyticsEventProvider();

        public AnalyticsEventProvider GetAnalyticsEventProvider() => _analyticsEventProvider;
    }
}
