using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// A room item that holds sub-rooms (floor areas) that are not attached to it yet.
    /// </summary>
    public class BaseItemSubRoomReceiver
    {
        private readonly List<FloorAreaInstance> _unattachedItems = new List<FloorAreaInstance>();

        public IReadOnlyList<FloorAreaInstance> UnattachedItems => _unattachedItems;

        public void AddUnAttachedItem(FloorAreaInstance subRoom)
        {
            if (subRoom != null && !_unattachedItems.Contains(subRoom))
                _unattachedItems.Add(subRoom);
        }
    }
}
