using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// The items the campus's active objectives track.
    /// </summary>
    public class ObjectiveManager
    {
        private readonly HashSet<GameItemInstance> _trackedItems = new HashSet<GameItemInstance>();

        public bool IsItemActiveAndTrackedForObjectives(GameItemInstance item)
        {
            // A null item or a destroyed one counts as not tracked, even while a destroyed item is
            // still in the set.
            return item != null && !item.IsDestroyed && _trackedItems.Contains(item);
        }

        public void RemoveItemFromObjectives(GameItemInstance item)
        {
            // Removing an item that is not tracked does nothing.
            _trackedItems.Remove(item);
        }
    }
}
