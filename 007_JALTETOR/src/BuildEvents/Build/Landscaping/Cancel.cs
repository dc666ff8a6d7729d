using BELLENO.Core;

namespace JALTETOR.BuildEvents.Build.Landscaping
{
    /// <summary>
    /// Sent when a landscaping brush stroke is cancelled.
    /// </summary>
    public class Cancel : IGameEvent
    {
    }
}
