using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// Look-ups over the game's item data.
    /// </summary>
    public static class MasterDataQueryExtensions
    {
        /// <summary> How many of the item the inventory holds; 0 when it holds none. </summary>
        public static int QueryGameItemCount(Dictionary<GameItemDefinition, int> inventory, GameItemDefinition item)
        {
            return inventory != null && item != null && inventory.TryGetValue(item, out int count) ? count : 0;
        }
    }
}
