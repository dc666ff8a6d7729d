/*
 * Records one tile's type together with the spawn items tied to it, with add, contains and remove
 * calls over that item list.
 */
using System.Collections.Generic;

namespace JALTETOR.DigSites
{
    public class TileData
    {
        public TileType _type;
        public List<SpawnInfoItem> _associatedItems;
        
        public void AddAssociatedItem(SpawnInfoItem spawnInfoItem)
        {
        }

        public bool ContainsAssociatedItem(SpawnInfoItem spawnInfoItem)
        {
            return default;
        }

        public bool RemoveAssociatedItem(SpawnInfoItem spawnInfoItem)
        {
            return default;
        }
    }
}
