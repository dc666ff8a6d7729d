using System;
using System.Collections.Generic;
using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// A zone staff are assigned to: its entity, the systems it runs (storage, cleaning...) and the
    /// staff in it, in order.
    /// </summary>
    public class StaffZone
    {
        public Entity Entity { get; set; }

        public HashSet<Type> Systems { get; } = new HashSet<Type>();

        public List<StaffInstance> Staff { get; } = new List<StaffInstance>();

        public bool HasSystem<T>() => Systems.Contains(typeof(T));

        public bool IsRealEntity() => Entity != Entity.Null;

        /// <summary>
        /// The staff member dir steps away from the one with the entity, wrapping round the zone;
        /// null when the zone holds no one else.
        /// </summary>
        public StaffInstance FindNext(StaffStorageQuery query, Entity current, int dir)
        {
            int index = Staff.FindIndex(staff => staff != null && staff.Entity == current);
            if (index < 0 || Staff.Count < 2)
                return null;
            int next = ((index + dir) % Staff.Count + Staff.Count) % Staff.Count;
            return Staff[next];
        }
    }
}
