using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// The world's facilities by ID.
    /// </summary>
    public class FacilityManager
    {
        private readonly Dictionary<int, Facility> _facilities = new Dictionary<int, Facility>();

        /// <summary> The facility with the ID; null when there is none. </summary>
        public Facility Get(int id) => _facilities.TryGetValue(id, out var facility) ? facility : null;
    }
}
