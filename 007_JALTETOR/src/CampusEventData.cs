using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// The campus events running now and those scheduled.
    /// </summary>
    public class CampusEventData
    {
        public readonly List<CampusEventInstance> Current = new List<CampusEventInstance>();

        public readonly List<CampusEventInstance> Scheduled = new List<CampusEventInstance>();
    }
}
