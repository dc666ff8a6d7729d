namespace BELLENO.Core.Analytics
{
    /// <summary>
    /// The frame-rate figures the app reports to analytics.
    /// </summary>
    public class AnalyticsFrameRateInfo
    {
    }
}
