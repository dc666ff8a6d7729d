using BELLENO.Core.UI.ScrollView;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    /// <summary>
    /// Row data for the room list: the room's name, its cost and currency (null means Kudosh), and its lock state.
    /// </summary>
    public class RoomListData : ScrollViewItem.IData
    {
        public string name;
        public long cost;
        public long costPerTile;
        public AssetReferenceAtlasedSprite currencyType;
        public bool isAffordable;
        public bool isDlc;
        public bool isLocked;
        public bool CurrentlyFavorited;

        /// <summary>
        /// The text the row's tooltip shows.
        /// </summary>
        public string texture;
    }
}
