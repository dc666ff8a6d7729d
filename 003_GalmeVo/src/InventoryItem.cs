using System;

namespace GalmeVo
{
    /// <summary>
    /// One entry of the user's inventory from the web API: key names the unlockable or consumable,
    /// quantity counts its uses so far, max_uses caps them.
    /// </summary>
    [Serializable]
    public class InventoryItem
    {
        public string key;
        public int quantity;
        public int max_uses;
    }
}
