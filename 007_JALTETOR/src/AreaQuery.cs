using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// Shared result buffers for area look-ups; whoever fills one empties it when done.
    /// </summary>
    public static class AreaQuery
    {
        public static List<ActivityInstance> activityInstances = new List<ActivityInstance>();
    }
}
