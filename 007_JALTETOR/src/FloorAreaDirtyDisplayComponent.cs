using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Shows which items of a floor area need cleaning; refreshed when an item of a cleaning area goes.
    /// </summary>
    public class FloorAreaDirtyDisplayComponent : MonoBehaviour
    {
        public FloorAreaInstance FloorArea;

        public readonly List<GameItemInstance> DirtyItems = new List<GameItemInstance>();

        public void RefreshDirtyItemsDisplay()
        {
            DirtyItems.Clear();
            if (FloorArea == null)
            {
                return;
            }
            foreach (GameItemInstance item in FloorArea.ItemInstances)
            {
                if (item != null && item.IsWeedOrLitterItem())
                {
                    DirtyItems.Add(item);
                }
            }
        }
    }
}
